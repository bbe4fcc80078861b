/*
 * Exposes values from the wrapped _ige object's Normatives table as nullable doubles for the
 * report. Each value is one cell, addressed by a key and a NormParam column. Every getter picks
 * its key from one of six key sets (Kp, Kv, Kzv, Np, Nv, Nzv) by testing the matching ValidCount
 * property in that fixed order and taking the first one above zero. The getters share only _ige
 * and those counts, keep no state of their own and need no call order, because each read repeats
 * the choice. A null _ige, or no positive count, gives null.
 */
using Common.Data;

using Sybedor.Iges;

namespace Reports.Models.IgeReport;

public partial class IgeInfo
{
    /// <summary>
    /// Reads the Calced098 column, not Calced099, like the two getters after it. With ValidCountKp
    /// = 0 and ValidCountKv = 4, the Kp test fails and the Kv test passes, so the value comes from
    /// Kv.SShiftT023.
    /// </summary>
    public double? Calced098ShiftT023
    {
        get
        {
            // Only the first count above zero decides. If Kp has data but its cell is null, null
            // is returned and the Kv to Nzv sets are never consulted. A count of zero or below
            // means no data for that set.
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT023][NormParam.Calced098];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT023][NormParam.Calced098];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT023][NormParam.Calced098];

			// Reached only when ValidCountKp, ValidCountKv and ValidCountKzv are all zero or
			// below, so any positive count in those three outranks the Np, Nv and Nzv sets.
			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT023][NormParam.Calced098];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT023][NormParam.Calced098];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT023][NormParam.Calced098];

			// Reached only when all six counts are zero or below, and the report then gets null
			// rather than zero.
			return default(double?);
        }
    }
    /// <summary>
    /// Same cascade as Calced098ShiftT023, reading the SShiftT033 key of the chosen set in the
    /// Calced098 column.
    /// </summary>
    public double? Calced098ShiftT033
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT033][NormParam.Calced098];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT033][NormParam.Calced098];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT033][NormParam.Calced098];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT033][NormParam.Calced098];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT033][NormParam.Calced098];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT033][NormParam.Calced098];

			return default(double?);
        }
    }
    /// <summary>
    /// Last getter on the Calced098 column, since the rest of the file reads Calced099. Moving a
    /// value to another column means changing the NormParam in all six of its branches.
    /// </summary>
    public double? Calced098ShiftT053
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT053][NormParam.Calced098];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT053][NormParam.Calced098];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT053][NormParam.Calced098];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT053][NormParam.Calced098];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT053][NormParam.Calced098];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT053][NormParam.Calced098];

			return default(double?);
        }
    }
    /// <summary>
    /// First of the Calced099 getters. Its six branches name the same SShiftC1 key on different
    /// sets, and they must stay in step. A branch edited alone would only change results for
    /// records whose first non-empty set is that branch.
    /// </summary>
    public double? Calced099ShiftC1 
	{
		get 
		{
			// With counts Kp = 0, Kv = 0, Kzv = 2 and Np = 7, the result is Kzv.SShiftC1. Kzv is
			// tested before Np, so the larger count does not win.
			if (ValidCountKp > 0)
				return _ige?.Normatives[Kp.SShiftC1][NormParam.Calced099];

			if (ValidCountKv > 0)
				return _ige?.Normatives[Kv.SShiftC1][NormParam.Calced099];

			if (ValidCountKzv > 0)
				return _ige?.Normatives[Kzv.SShiftC1][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftC1][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftC1][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftC1][NormParam.Calced099];

			return default(double?);
		}
	}
    /// <summary>
    /// Reads SShiftC2 under the same priority and returns the chosen cell's value with no rounding
    /// or conversion in this getter.
    /// </summary>
    public double? Calced099ShiftC2
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftC2][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftC2][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftC2][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftC2][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftC2][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftC2][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// SShiftC3 counterpart. A null cell in the chosen set is returned as null and is not filled
    /// from a lower-priority set.
    /// </summary>
    public double? Calced099ShiftC3
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftC3][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftC3][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftC3][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftC3][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftC3][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftC3][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftFi1 in the Calced099 column from the first set whose ValidCount is above zero.
    /// </summary>
    public double? Calced099ShiftFi1
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftFi1][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftFi1][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftFi1][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftFi1][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftFi1][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftFi1][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// SShiftFi2 version. It is recomputed on every read, so it follows any later change to the
    /// counts or to _ige.
    /// </summary>
    public double? Calced099ShiftFi2
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftFi2][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftFi2][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftFi2][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftFi2][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftFi2][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftFi2][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// SShiftFi3 version of the same lookup, with the same Kp-to-Nzv priority.
    /// </summary>
    public double? Calced099ShiftFi3
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftFi3][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftFi3][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftFi3][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftFi3][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftFi3][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftFi3][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Returns the stored SShiftTanFi1 cell as is. It is not computed from Calced099ShiftFi1, so
    /// the two values come from separate cells and nothing here checks them against each other.
    /// </summary>
    public double? Calced099ShiftTanFi1
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftTanFi1][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftTanFi1][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftTanFi1][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftTanFi1][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftTanFi1][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftTanFi1][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// SShiftTanFi2 cell of the chosen set, Calced099 column.
    /// </summary>
    public double? Calced099ShiftTanFi2
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftTanFi2][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftTanFi2][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftTanFi2][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftTanFi2][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftTanFi2][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftTanFi2][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// SShiftTanFi3 cell of the chosen set. A null _ige or all counts at zero or below give null.
    /// </summary>
    public double? Calced099ShiftTanFi3 
	{ 
		get 
		{
			if (ValidCountKp > 0)
				return _ige?.Normatives[Kp.SShiftTanFi3][NormParam.Calced099];

			if (ValidCountKv > 0)
				return _ige?.Normatives[Kv.SShiftTanFi3][NormParam.Calced099];

			if (ValidCountKzv > 0)
				return _ige?.Normatives[Kzv.SShiftTanFi3][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftTanFi3][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftTanFi3][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftTanFi3][NormParam.Calced099];

			return default(double?);
		}
	}
	/// <summary>
	/// The key read is SShiftT000251, whose digits differ from the property name. The T getters
	/// below follow the same pattern, so check the key in each branch instead of inferring it from
	/// the property name.
	/// </summary>
	public double? Calced099ShiftT00251
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT000251][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT000251][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT000251][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT000251][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT000251][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT000251][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT00051 from whichever set the counts select first.
    /// </summary>
    public double? Calced099ShiftT0051
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT00051][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT00051][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT00051][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT00051][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT00051][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT00051][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT000751, with the same six-way priority and the same null result when no set has
    /// data.
    /// </summary>
    public double? Calced099ShiftT00751 
	{ 
		get 
		{
			if (ValidCountKp > 0)
				return _ige?.Normatives[Kp.SShiftT000751][NormParam.Calced099];

			if (ValidCountKv > 0)
				return _ige?.Normatives[Kv.SShiftT000751][NormParam.Calced099];

			if (ValidCountKzv > 0)
				return _ige?.Normatives[Kzv.SShiftT000751][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT000751][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT000751][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT000751][NormParam.Calced099];

			return default(double?);
		}
	}
	/// <summary>
	/// Reads SShiftT0011 in the Calced099 column.
	/// </summary>
	public double? Calced099ShiftT011 
	{ 
		get 
		{
			if (ValidCountKp > 0)
				return _ige?.Normatives[Kp.SShiftT0011][NormParam.Calced099];

			if (ValidCountKv > 0)
				return _ige?.Normatives[Kv.SShiftT0011][NormParam.Calced099];

			if (ValidCountKzv > 0)
				return _ige?.Normatives[Kzv.SShiftT0011][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT0011][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT0011][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT0011][NormParam.Calced099];

			return default(double?);
		}
	}
	/// <summary>
	/// Reads SShiftT001251. All six branches must name this same key for the value to be consistent
	/// across sets.
	/// </summary>
	public double? Calced099ShiftT01251 
	{ 
		get 
		{
			if (ValidCountKp > 0)
				return _ige?.Normatives[Kp.SShiftT001251][NormParam.Calced099];

			if (ValidCountKv > 0)
				return _ige?.Normatives[Kv.SShiftT001251][NormParam.Calced099];

			if (ValidCountKzv > 0)
				return _ige?.Normatives[Kzv.SShiftT001251][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT001251][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT001251][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT001251][NormParam.Calced099];

			return default(double?);
		}
	}
	/// <summary>
	/// Reads SShiftT00151 from the first set with a positive count.
	/// </summary>
	public double? Calced099ShiftT0151
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT00151][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT00151][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT00151][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT00151][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT00151][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT00151][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT0021. If Kp has a positive count, this is always Kp's cell, whatever the other
    /// counts are.
    /// </summary>
    public double? Calced099ShiftT021
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT0021][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT0021][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT0021][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT0021][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT0021][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT0021][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT0031 from the chosen set, Calced099 column.
    /// </summary>
    public double? Calced099ShiftT031
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT0031][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT0031][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT0031][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT0031][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT0031][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT0031][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT0051. This is the last of the keys ending in 1 before the run ending in 2
    /// starts.
    /// </summary>
    public double? Calced099ShiftT051
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT0051][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT0051][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT0051][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT0051][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT0051][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT0051][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Begins the keys ending in 2, starting with SShiftT000252. They mirror the ones ending in 1
    /// above, with the same priority and column.
    /// </summary>
    public double? Calced099ShiftT00252
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT000252][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT000252][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT000252][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT000252][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT000252][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT000252][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT00052, the counterpart of Calced099ShiftT0051.
    /// </summary>
    public double? Calced099ShiftT0052
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT00052][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT00052][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT00052][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT00052][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT00052][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT00052][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT000752, the counterpart of Calced099ShiftT00751.
    /// </summary>
    public double? Calced099ShiftT00752
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT000752][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT000752][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT000752][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT000752][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT000752][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT000752][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT0012, again with one more zero than the property name.
    /// </summary>
    public double? Calced099ShiftT012
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT0012][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT0012][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT0012][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT0012][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT0012][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT0012][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT001252 from the first set whose ValidCount is above zero.
    /// </summary>
    public double? Calced099ShiftT01252 
	{ 
		get 
		{
			if (ValidCountKp > 0)
				return _ige?.Normatives[Kp.SShiftT001252][NormParam.Calced099];

			if (ValidCountKv > 0)
				return _ige?.Normatives[Kv.SShiftT001252][NormParam.Calced099];

			if (ValidCountKzv > 0)
				return _ige?.Normatives[Kzv.SShiftT001252][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT001252][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT001252][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT001252][NormParam.Calced099];

			return default(double?);
		}
	}
	/// <summary>
	/// Reads SShiftT00152, the counterpart of Calced099ShiftT0151.
	/// </summary>
	public double? Calced099ShiftT0152
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT00152][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT00152][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT00152][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT00152][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT00152][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT00152][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Reads SShiftT0022, the counterpart of Calced099ShiftT021.
    /// </summary>
    public double? Calced099ShiftT022
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT0022][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT0022][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT0022][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT0022][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT0022][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT0022][NormParam.Calced099];

			return default(double?);
        }
    }
    /// <summary>
    /// Last getter in the file. It reads SShiftT0032 under the same Kp, Kv, Kzv, Np, Nv, Nzv
    /// priority.
    /// </summary>
    public double? Calced099ShiftT032
    {
        get
        {
            if (ValidCountKp > 0)
                return _ige?.Normatives[Kp.SShiftT0032][NormParam.Calced099];

            if (ValidCountKv > 0)
                return _ige?.Normatives[Kv.SShiftT0032][NormParam.Calced099];

            if (ValidCountKzv > 0)
                return _ige?.Normatives[Kzv.SShiftT0032][NormParam.Calced099];

			if (ValidCountNp > 0)
				return _ige?.Normatives[Np.SShiftT0032][NormParam.Calced099];

			if (ValidCountNv > 0)
				return _ige?.Normatives[Nv.SShiftT0032][NormParam.Calced099];

			if (ValidCountNzv > 0)
				return _ige?.Normatives[Nzv.SShiftT0032][NormParam.Calced099];

			// As in every getter here, this null means no set had a positive count. A null
			// returned from an earlier branch instead means the chosen cell or _ige was null.
			return default(double?);
        }
    }
}
