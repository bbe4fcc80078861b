#pragma warning disable 1591

namespace JetBrains.Annotations
{
  using System;

  /// <summary>
  /// Indicates that the marked parameter is expected to hold the name of one of the caller's parameters.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter, Inherited = true, AllowMultiple = false)]
  public sealed class InvokerParameterNameAttribute : Attribute
  {
  }

  /// <summary>
  /// Marks text that should, or with false should not, be localized.
  /// </summary>
  [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
  public sealed class LocalizationRequiredAttribute : Attribute
  {
    /// <summary>
    /// Without an argument the marked element counts as requiring localization.
    /// </summary>
    public LocalizationRequiredAttribute() : this(true)
    {
    }

    public LocalizationRequiredAttribute(bool required)
    {
      Required = required;
    }

    /// <summary>
    /// The setter is private, so the value is fixed once the attribute is built.
    /// </summary>
    public bool Required { get; private set; }
  }

  /// <summary>
  /// Indicates that types marked with the attributed attribute must derive from the given base type.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
  [BaseTypeRequired(typeof (Attribute))]
  public sealed class BaseTypeRequiredAttribute : Attribute
  {
    /// <summary>
    /// Target types must derive from baseType; the parameter is marked NotNull, and this
    /// constructor stores it without checking.
    /// </summary>
    public BaseTypeRequiredAttribute([NotNull] Type baseType)
    {
      BaseType = baseType;
    }

    /// <summary>
    /// Holds the base type required of any type marked with the attribute.
    /// </summary>
    [NotNull]
    public Type BaseType { get; private set; }
  }

  /// <summary>
  /// Indicates that the marked method has no observable side effects.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method, Inherited = true)]
  public sealed class PureAttribute : Attribute
  {
  }

  /// <summary>
  /// Indicates that the marked parameter is enumerated immediately within the called method.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class InstantHandleAttribute : Attribute
  {
  }

  // ASP.NET MVC attributes: http://www.codeplex.com/aspnet

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcMasterAttribute : Attribute
  {
  }

  /// <summary>
  /// Marks a parameter holding the model type of an MVC view.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcModelTypeAttribute : Attribute
  {
  }

  /// <summary>
  /// Marks a method or class for which MVC view errors are not reported.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
  public sealed class AspMvcSupressViewErrorAttribute : Attribute
  {
  }

  /// <summary>
  /// Marks a parameter holding the name of an MVC display template.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcDisplayTemplateAttribute : Attribute
  {
  }

  /// <summary>
  /// Marks a parameter holding the name of an MVC editor template.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcEditorTemplateAttribute : Attribute
  {
  }

  /// <summary>
  /// Marks a parameter holding the name of an MVC template.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcTemplateAttribute : Attribute
  {
  }

  /// <summary>
  /// ASP.NET MVC attribute. Indicates that a parameter is an MVC action name
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
  public sealed class AspMvcActionSelectorAttribute : Attribute
  {
  }

  /// <summary>
  /// Razor attribute. Indicates that a parameter or a method is a Razor section.
  /// Use this attribute for custom wrappers similar to System.Web.WebPages.WebPageBase.RenderSection(String)
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
  public sealed class RazorSectionAttribute : Attribute
  {
  }

  /// <summary>
  /// Attribute can be applied to methods and indicates to IDE that it should provide 
  /// printf-style format string assistance.
  /// <code lang="CS">
  /// [StringFormatMethod("message")]
  /// static void ShowError(string message, params object[] args) {
  ///   //do something
  /// }
  /// 
  /// // Here ShowError is message router-method: it routes target method - string.Format(message, args) 
  /// ShowError("Invalid integer and string argument: {0}, {1}", 42, "43");
  /// </code>
  /// <code lang="VB.NET">
  /// &lt;StringFormatMethod("message")&gt;
  /// Sub ShowError(message As String, ParamArray args() As Object)
  ///   ' Do something
  /// End Sub
  /// ' Here ShowError is message router-method: it routes target method - string.Format(message, args) 
  /// ShowError("Invalid integer and string argument: {0}, {1}", 42, "43")
  /// </code>
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, Inherited = true, AllowMultiple = false)]
  public sealed class StringFormatMethodAttribute : Attribute
  {
    /// <param name="formatParameterName">Specifies the name of format parameter (from original method - e.g. message/format)</param>
    public StringFormatMethodAttribute(string formatParameterName)
    {
      // The name is stored as given, with no check that the method has a parameter of that name.
      FormatParameterName = formatParameterName;
    }

    /// <summary>
    /// Specifies the name of format parameter (<see cref="StringFormatMethodAttribute"/>)
    /// </summary>
    public string FormatParameterName { get; private set; }
  }

  /// <summary>
  /// Indicates that the marked member is used by a data grid when a new row is added.
  /// </summary>
  [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
  [MeansImplicitUse]
  public sealed class UsedByDataGridNewRowAttribute : Attribute
  {
  }

  /// <summary>
  /// Indicates that marked member will be invoked by reflection and
  /// thus should be preserved. 
  /// </summary>
  [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
  [MeansImplicitUse]
  public sealed class UsedByActivatorAttribute : Attribute
  {
  }
  
  /// <summary>
  /// Indicates that marked member will be used by external report generation
  /// routines. DO NOT REMOVE 
  /// </summary>
  [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
  [MeansImplicitUse(ImplicitUseTargetFlags.WithMembers)]
  public sealed class UsedByReportsAttribute : Attribute
  {
  }

  /// <summary>
  /// Indicates that the value of the marked element can never be null.
  /// </summary>
  [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
  public sealed class NotNullAttribute : Attribute
  {
  }

  /// <summary>
  /// Indicates that the value of the marked element may be null.
  /// </summary>
  [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
  public sealed class CanBeNullAttribute : Attribute
  {
  }

  /// <summary>
  /// Indicates that the marked symbol is used implicitly (by reflection, binding or an external
  /// library) and must not be reported as unused.
  /// </summary>
  [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
  public sealed class UsedImplicitlyAttribute : Attribute
  {
    public UsedImplicitlyAttribute()
      : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default)
    {
    }

    public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
      : this(ImplicitUseKindFlags.Default, targetFlags)
    {
    }

    public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
    {
      UseKindFlags = useKindFlags;
      TargetFlags = targetFlags;
    }

    public ImplicitUseKindFlags UseKindFlags { get; private set; }

    public ImplicitUseTargetFlags TargetFlags { get; private set; }
  }

  /// <summary>
  /// Marks an attribute whose targets are used implicitly, as if each were marked
  /// <see cref="UsedImplicitlyAttribute"/>.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
  public sealed class MeansImplicitUseAttribute : Attribute
  {
    public MeansImplicitUseAttribute()
      : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default)
    {
    }

    public MeansImplicitUseAttribute(ImplicitUseTargetFlags targetFlags)
      : this(ImplicitUseKindFlags.Default, targetFlags)
    {
    }

    public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
    {
      UseKindFlags = useKindFlags;
      TargetFlags = targetFlags;
    }

    public ImplicitUseKindFlags UseKindFlags { get; private set; }

    public ImplicitUseTargetFlags TargetFlags { get; private set; }
  }
}
#pragma warning restore 1591
