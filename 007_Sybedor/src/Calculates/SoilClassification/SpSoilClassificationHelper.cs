/*
 * Builds a readable classification sentence from an Sp classification object and offers factories
 * for ready-made classification trees. CreateClassificationString runs GetNodeDescriptions over
 * each entry of the object's Nodes and joins the non-empty texts with spaces. Apart from
 * CreateUndefined, every factory builds a new two-level tree: a top node whose SpSoilClass carries
 * the class Type, and a SubType node holding the specific soil data.
 */
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Calculates.SoilClassification.Types;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Sybedor.Calculates.SoilClassification
{
  public static class SpSoilClassificationHelper
  {
    /// <summary>
    /// Yields the node's own description first. Property descriptions follow only when that
    /// description is non-empty, the node has an SpDispersiveSoil entry and Properties has items. A
    /// null node or a node with null Data yields nothing.
    /// </summary>
    private static IEnumerable<string> GetNodeDescriptions(SpSoilClassificationObj soilClassificationObj)
    {
      if (soilClassificationObj != null)
      {
        if (soilClassificationObj.Data == null) yield break;

        // This is yielded even when it is null or empty, because CreateClassificationString
        // filters such entries out afterwards.
        var description = soilClassificationObj.Data.Description;
        yield return description;

        var dispersive = soilClassificationObj.GetType<SpDispersiveSoil>();
        if (!string.IsNullOrEmpty(description) && dispersive != null && soilClassificationObj.Properties.Any())
        {
          foreach (var prop in soilClassificationObj.Properties)
          {
            yield return prop.Description;
          }
        }
      }
    }

    /// <summary>
    /// There are two empty outcomes: a null object returns string.Empty, but an object whose
    /// descriptions are all empty returns null. Example: the descriptions "sand", "" and "dense"
    /// give "Sand dense".
    /// </summary>
    public static string CreateClassificationString(SpSoilClassificationObj soilClassificationObj)
    {
      if (soilClassificationObj == null)
      {
        return string.Empty;
      }

      // The SelectMany query is lazy, so the GetNodeDescriptions iterators run only while
      // string.Join consumes them.
      var strBuilder = new StringBuilder(
        string.Join(" ", soilClassificationObj.Nodes
        .SelectMany(GetNodeDescriptions)
        .Where(description => !string.IsNullOrEmpty(description))));

      // When nothing survives the filter, the method returns null rather than an empty string, so
      // callers have to handle both results.
      if (strBuilder.Length == 0)
      {
        return null;
      }
      // Only the first character is upper-cased, using the current culture. The rest of the text
      // is kept as written.
      strBuilder[0] = char.ToUpper(strBuilder[0]);
      return strBuilder.ToString();
    }

    /// <summary>
    /// A single node with class Type None and no SubType, unlike the other factories.
    /// </summary>
    public static SpSoilClassificationObj CreateUndefined()
    {
      return new SpSoilClassificationObj()
      {
        Data = new SpSoilClass()
        {
          Type = SpSoilClass.Types.None
        }
      };
    }

    /// <summary>
    /// The SubType holds an SpPouredSoil with default values.
    /// </summary>
    public static SpSoilClassificationObj CreatePouredSoil()
    {
      return new SpSoilClassificationObj()
      {
        Data = new SpSoilClass()
        {
          Type = SpSoilClass.Types.PouredSoil
        },
        SubType = new SpSoilClassificationObj()
        {
          Data = new SpPouredSoil()
        }
      };
    }

    /// <summary>
    /// The SubType holds an SpFrozenSoil with default values.
    /// </summary>
    public static SpSoilClassificationObj CreateFrozen()
    {
      return new SpSoilClassificationObj()
      {
        Data = new SpSoilClass()
        {
          Type = SpSoilClass.Types.FrozenSoil
        },
        SubType = new SpSoilClassificationObj()
        {
          Data = new SpFrozenSoil()
        }
      };
    }

    /// <summary>
    /// The SubType holds an SpRockySoil with default values.
    /// </summary>
    public static SpSoilClassificationObj CreateRocky()
    {
      return new SpSoilClassificationObj
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.RockySoil
        },
        SubType = new SpSoilClassificationObj
        {
          Data = new SpRockySoil()
        }
      };
    }

    /// <summary>
    /// This and the dispersive factories below share one shape: a DispersiveSoil class node over an
    /// SpDispersiveSoil node, where only the dispersive Type differs. Each call builds new objects,
    /// so a returned tree can be edited without touching another.
    /// </summary>
    public static SpSoilClassificationObj CreateSandyLoam()
    {
      return new SpSoilClassificationObj
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj
        {
          Data = new SpDispersiveSoil
          {
            Type = SpDispersiveSoil.Types.SandyLoam
          }
        }
      };
    }

    public static SpSoilClassificationObj CreateLoam()
    {
      return new SpSoilClassificationObj()
      {
        Data = new SpSoilClass()
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj()
        {
          Data = new SpDispersiveSoil()
          {
            Type = SpDispersiveSoil.Types.Loam
          }
        }
      };
    }

    public static SpSoilClassificationObj CreateClay()
    {
      return new SpSoilClassificationObj()
      {
        Data = new SpSoilClass()
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj()
        {
          Data = new SpDispersiveSoil()
          {
            Type = SpDispersiveSoil.Types.Clay
          }
        }
      };
    }

    /// <summary>
    /// This factory uses the Loesslike dispersive type.
    /// </summary>
    public static SpSoilClassificationObj CreateLoessial()
    {
      return new SpSoilClassificationObj()
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj()
        {
          Data = new SpDispersiveSoil()
          {
            Type = SpDispersiveSoil.Types.Loesslike
          }
        }
      };
    }

    /// <summary>
    /// In addition, the sub-node carries an SpPeatByDdp property set to SlightlyDecomposed. Its
    /// description is one that GetNodeDescriptions can emit after a non-empty node description.
    /// </summary>
    public static SpSoilClassificationObj CreatePeatSlightlyDecomposed()
    {
      return new SpSoilClassificationObj()
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj()
        {
          Data = new SpDispersiveSoil()
          {
            Type = SpDispersiveSoil.Types.Peat
          },
          Properties = new List<BaseSoil>()
          {
            new SpPeatByDdp()
            {
              Type = SpPeatByDdp.Properties.SlightlyDecomposed
            }
          }
        }
      };
    }

    /// <summary>
    /// This is the same tree as the slightly decomposed peat, except that the SpPeatByDdp property
    /// is HighlyDecomposed.
    /// </summary>
    public static SpSoilClassificationObj CreatePeatHighlyDecomposed()
    {
      return new SpSoilClassificationObj()
      {
        Data = new SpSoilClass()
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj()
        {
          Data = new SpDispersiveSoil()
          {
            Type = SpDispersiveSoil.Types.Peat
          },
          Properties = new List<BaseSoil>()
          {
            new SpPeatByDdp()
            {
              Type = SpPeatByDdp.Properties.HighlyDecomposed
            }
          }
        }
      };
    }

    /// <summary>
    /// This factory uses the Peaty dispersive type and has no extra properties, unlike the Peat
    /// factories.
    /// </summary>
    public static SpSoilClassificationObj CreatePeaty()
    {
      return new SpSoilClassificationObj()
      {
        Data = new SpSoilClass()
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj()
        {
          Data = new SpDispersiveSoil()
          {
            Type = SpDispersiveSoil.Types.Peaty
          }
        }
      };
    }

    /// <summary>
    /// This and the next three factories differ only in the sand Type: silty, fine, medium or
    /// large.
    /// </summary>
    public static SpSoilClassificationObj CreateSandSilty()
    {
      return new SpSoilClassificationObj
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj
        {
          Data = new SpDispersiveSoil
          {
            Type = SpDispersiveSoil.Types.SandSilty
          }
        }
      };
    }

    public static SpSoilClassificationObj CreateSandFine()
    {
      return new SpSoilClassificationObj
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj
        {
          Data = new SpDispersiveSoil
          {
            Type = SpDispersiveSoil.Types.SandFine
          }
        }
      };
    }

    public static SpSoilClassificationObj CreateSandMedium()
    {
      return new SpSoilClassificationObj
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj
        {
          Data = new SpDispersiveSoil
          {
            Type = SpDispersiveSoil.Types.SandMediumSize
          }
        }
      };
    }

    public static SpSoilClassificationObj CreateSandLarge()
    {
      return new SpSoilClassificationObj
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj
        {
          Data = new SpDispersiveSoil
          {
            Type = SpDispersiveSoil.Types.SandLarge
          }
        }
      };
    }

    /// <summary>
    /// This factory uses the Gravel dispersive type.
    /// </summary>
    public static SpSoilClassificationObj CreateGravel()
    {
      return new SpSoilClassificationObj
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj
        {
          Data = new SpDispersiveSoil
          {
            Type = SpDispersiveSoil.Types.Gravel
          }
        }
      };
    }

    /// <summary>
    /// This factory uses the Pebble dispersive type.
    /// </summary>
    public static SpSoilClassificationObj CreatePebble()
    {
      return new SpSoilClassificationObj
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj
        {
          Data = new SpDispersiveSoil
          {
            Type = SpDispersiveSoil.Types.Pebble
          }
        }
      };
    }

    /// <summary>
    /// This factory uses the Sludge dispersive type.
    /// </summary>
    public static SpSoilClassificationObj CreateSludge()
    {
      return new SpSoilClassificationObj
      {
        Data = new SpSoilClass
        {
          Type = SpSoilClass.Types.DispersiveSoil
        },
        SubType = new SpSoilClassificationObj
        {
          Data = new SpDispersiveSoil
          {
            Type = SpDispersiveSoil.Types.Sludge
          }
        }
      };
    }
  }
}
