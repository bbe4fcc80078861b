
/*
 * Contract for an identifier whose Id is any Enum, with a type test and a setter that reports
 * success.
 */
namespace Sybedor.Calculates.SoilClassification
{
    public interface ISoilIdentifier
    {
        System.Enum Id { get; }

        bool IsType(System.Enum type);

        System.Type UnderlyingIdType { get; }

        bool TrySetId(System.Enum property);
    }
}
