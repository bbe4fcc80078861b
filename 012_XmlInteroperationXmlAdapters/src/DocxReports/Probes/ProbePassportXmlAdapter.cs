/*
 * Flattens one soil probe into the Probe element of a passport report: identification fields,
 * moisture values wrapped so each prints as both percentage and unit fraction, rounded physical
 * properties, and nested adapters for the compression, shift and Gran experiments. Every getter
 * reads the probe when the serializer asks, so output reflects the probe's state at serialization
 * time, and a fresh child adapter is built on each read. Missing hole, IGE or experiment data
 * yields null, and with EmitDefaultValue off those elements are left out. Every setter is empty,
 * so deserializing into this contract changes nothing.
 */
using System.Runtime.Serialization;
using Sybedor.Common;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Experiments.Physical;
using Sybedor.Experiments.Physical.WBase;
using Sybedor.Holes;
using Sybedor.Probes;
using XmlInteroperation.XmlAdapters.Common;
using XmlInteroperation.XmlAdapters.DocxReports.Probes.Experiments;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes
{
    [DataContract(Name = "Probe", Namespace = "")]
    internal sealed class ProbePassportXmlAdapter : DataObjectXmlAdapter<SoilProbe>
    {
        /// <summary>
        /// Forwarded unchanged to each CompressionExpXmlAdapter built below; nothing else in this
        /// class reads it.
        /// </summary>
        private readonly bool _isOneCurveReport;

        public ProbePassportXmlAdapter(SoilProbe probe, bool isOneCurveReport)
        {
            DataObject = probe;
            _isOneCurveReport = isOneCurveReport;
        }


        /// <summary>
        /// Private properties still serialize because the DataMember attribute, not visibility,
        /// decides what the contract includes.
        /// </summary>
        [DataMember(Name = "LabNumber", EmitDefaultValue = false)]
        private string LabNumber
        {
            get { return DataObject.Name; }
            // The empty setter exists because DataContractSerializer rejects a data-member
            // property without a set accessor; incoming values are discarded.
            set { }
        }


        [DataMember(Name = "Depth", EmitDefaultValue = false)]
        private string Depth
        {
            get { return DataObject.Depth.InterfaceDepth; }
            set { }
        }


        [DataMember(Name = "HoleName", EmitDefaultValue = false)]
        public string HoleName
        {
            // A probe with no hole yields null, which drops the element instead of dereferencing a
            // missing hole.
            get { return DataObject.Hole == null ? null : DataObject.Hole.Name; }
            set { }
        }


        [DataMember(Name = "IgeName", EmitDefaultValue = false)]
        private string IgeName
        {
            get { return DataObject.Ige == null ? null : DataObject.Ige.Name; }
            set { }
        }


        [DataMember(Name = "Classification", EmitDefaultValue = false)]
        private string Classification
        {
            get { return DataObject.Classification; }
            set { }
        }


        [DataMember(Name = "W", EmitDefaultValue = false)]
        private PercentageOrUnitFractionXmlAdapter W
        {
            get
            {
                // Only UnitFraction is set on the new value object, with W's own precision
                // parameter; W is read through Value directly, whereas Wl and Wp below go through
                // Result.Value.
                return DataObject.W == null ? null :
                                            new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction
                                            {
                                                UnitFraction = DataObject.W.Value
                                            }, global::Common.Data.SoilProbeParams.W);
            }
            set { }
        }


        [DataMember(Name = "Wl", EmitDefaultValue = false)]
        private PercentageOrUnitFractionXmlAdapter Wl
        {
            get
            {
                // Same wrapping as W, but the value comes from the experiment's Result and the
                // precision parameter is Wl's own.
                return DataObject.Wl == null ? null :
                                            new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction
                                            {
                                                UnitFraction = DataObject.Wl.Result.Value
                                            }, global::Common.Data.SoilProbeParams.Wl);
            }
            set { }
        }


        [DataMember(Name = "Wp", EmitDefaultValue = false)]
        private PercentageOrUnitFractionXmlAdapter Wp
        {
            get
            {
                return DataObject.Wp == null ? null :
                                            new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction
                                            {
                                                UnitFraction = DataObject.Wp.Result.Value
                                            }, global::Common.Data.SoilProbeParams.Wp);
            }
            set { }
        }


        [DataMember(Name = "Ps", EmitDefaultValue = false)]
        private string Ps
        {
            // Each rounded value uses the parameter of the same name, so precision follows the
            // property rather than one shared setting.
            get { return DataObject.Ps.Round(global::Common.Data.SoilProbeParams.Ps); }
            set { }
        }


        [DataMember(Name = "P", EmitDefaultValue = false)]
        private string P
        {
            get { return DataObject.P.Round(global::Common.Data.SoilProbeParams.P); }
            set { }
        }


        [DataMember(Name = "Pd", EmitDefaultValue = false)]
        private string Pd
        {
            get { return DataObject.Pd.Round(global::Common.Data.SoilProbeParams.Pd); }
            set { }
        }


        [DataMember(Name = "N", EmitDefaultValue = false)]
        private string N
        {
            get { return DataObject.N.Round(global::Common.Data.SoilProbeParams.N); }
            set { }
        }


        [DataMember(Name = "E", EmitDefaultValue = false)]
        private string E
        {
            get { return DataObject.E.Round(global::Common.Data.SoilProbeParams.E); }
            set { }
        }


        [DataMember(Name = "Ip", EmitDefaultValue = false)]
        private string Ip
        {
            get { return DataObject.Ip.Round(global::Common.Data.SoilProbeParams.Ip); }
            set { }
        }


        [DataMember(Name = "Il", EmitDefaultValue = false)]
        private string Il
        {
            get { return DataObject.Il.Round(global::Common.Data.SoilProbeParams.Il); }
            set { }
        }


        [DataMember(Name = "Sr", EmitDefaultValue = false)]
        private string Sr
        {
            get { return DataObject.Sr.Round(global::Common.Data.SoilProbeParams.Sr); }
            set { }
        }


        [DataMember(Name = "Ir", EmitDefaultValue = false)]
        private string Ir
        {
            get
            {
                // Ir, Ad, Aw, Pmin, Pmax and Kf all follow this shape: the null check is on the
                // experiment object, and only when it exists is its Result.Value rounded with the
                // matching parameter.
                return DataObject.Ir == null ? null : DataObject.Ir.Result.Value.Round(
                    global::Common.Data.SoilProbeParams.Ir);
            }
            set { }
        }


        [DataMember(Name = "Compression", EmitDefaultValue = false)]
        private CompressionExpXmlAdapter Compression
        {
            get
            {
                // Il1 and Il2 come from the probe, not from the compression experiment; both are
                // rounded with the Il parameter before being handed to the child adapter along
                // with the one-curve flag.
                return DataObject.Compression == null ? null : new CompressionExpXmlAdapter
                {
                    DataObject = DataObject.Compression,
                    Il1After = DataObject.Il1.Round(global::Common.Data.SoilProbeParams.Il),
                    Il2After = DataObject.Il2.Round(global::Common.Data.SoilProbeParams.Il),
                    IsOneCurveReport = _isOneCurveReport
                };
            }
            set { }
        }


        [DataMember(Name = "Shift", EmitDefaultValue = false)]
        private ShiftExpXmlAdapter Shift
        {
            get
            {
                // Takes the first non-null shift experiment in the fixed order Kp, Kv, Kzv, Np,
                // Nv, Nzv, so at most one is reported; e.g. with ShiftKv and ShiftNp both set,
                // ShiftKv is used.
                ShiftExperiment shiftExp = null;
                if (DataObject.ShiftKp != null)
                {
                    shiftExp = DataObject.ShiftKp;
                }
                else if (DataObject.ShiftKv != null)
                {
                    shiftExp = DataObject.ShiftKv;
                }
                else if (DataObject.ShiftKzv != null)
                {
                    shiftExp = DataObject.ShiftKzv;
                }
                else if (DataObject.ShiftNp != null)
                {
                    shiftExp = DataObject.ShiftNp;
                }
                else if (DataObject.ShiftNv != null)
                {
                    shiftExp = DataObject.ShiftNv;
                }
                else if (DataObject.ShiftNzv != null)
                {
                    shiftExp = DataObject.ShiftNzv;
                }

                // With no shift experiment of any kind, null leaves the Shift element out.
                return shiftExp == null ? null : new ShiftExpXmlAdapter(shiftExp);
            }
            set { }
        }


        [DataMember(Name = "Ga", EmitDefaultValue = false)]
        private GaExpXmlAdapter Ga
        {
            // The Gran experiment is written under the element name Ga.
            get { return DataObject.Gran == null ? null : new GaExpXmlAdapter(DataObject.Gran); }
            set { }
        }


        [DataMember(Name = "Ad", EmitDefaultValue = false)]
        private string Ad
        {
            get
            {
                return DataObject.Ad == null ? null : DataObject.Ad.Result.Value.Round(
                    global::Common.Data.SoilProbeParams.Ad);
            }
            set { }
        }


        [DataMember(Name = "Aw", EmitDefaultValue = false)]
        private string Aw
        {
            get
            {
                return DataObject.Aw == null ? null : DataObject.Aw.Result.Value.Round(
                    global::Common.Data.SoilProbeParams.Aw);
            }
            set { }
        }


        [DataMember(Name = "Pmin", EmitDefaultValue = false)]
        private string Pmin
        {
            get
            {
                return DataObject.Pmin == null ? null : DataObject.Pmin.Result.Value.Round(
                    global::Common.Data.SoilProbeParams.Pmin);
            }
            set { }
        }


        [DataMember(Name = "Pmax", EmitDefaultValue = false)]
        private string Pmax
        {
            get
            {
                return DataObject.Pmax == null ? null : DataObject.Pmax.Result.Value.Round(
                    global::Common.Data.SoilProbeParams.Pmax);
            }
            set { }
        }


        [DataMember(Name = "Kf", EmitDefaultValue = false)]
        private string Kf
        {
            get
            {
                return DataObject.Kf == null ? null : DataObject.Kf.Result.Value.Round(
                    global::Common.Data.SoilProbeParams.Kf);
            }
            set { }
        }


        [DataMember(Name = "Esw", EmitDefaultValue = false)]
        private string Esw
        {
            // The element is named Esw but reads the probe's Eswo value and rounds it with the
            // Eswo parameter.
            get { return DataObject.Eswo.Round(global::Common.Data.SoilProbeParams.Eswo); }
            set { }
        }
    }
}
