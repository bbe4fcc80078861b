using System;
using System.Linq;
using System.Reflection;

namespace Geolog.Helpers;

/// <summary>
/// Singleton class providing access to the Application Attributes
/// </summary>
internal sealed class ApplicationDetails
{
    /// <summary>
    /// lazy Instance - threadsafe
    /// </summary>
    private static readonly Lazy<ApplicationDetails> LazyInstance = new(() => new ApplicationDetails());
    /// <summary>
    /// The Singleton's Instance
    /// </summary>
    public static ApplicationDetails Instance => LazyInstance.Value;

    /// <summary>
    /// private constructor is called lazily
    /// </summary>
    private ApplicationDetails()
    {
        // Attributes are read once from the assembly that holds this class, not from the entry
        // assembly.
        var thisAssembly = Assembly.GetAssembly(typeof(ApplicationDetails));
        Company = GetAssemblyAttribute<AssemblyCompanyAttribute>(thisAssembly).Company;
        Product = GetAssemblyAttribute<AssemblyProductAttribute>(thisAssembly).Product;
        Version = GetAssemblyAttribute<AssemblyFileVersionAttribute>(thisAssembly).Version;
        // ProgramName is currently the same as Product.
        ProgramName = $"{Product}";
        Copyright = GetAssemblyAttribute<AssemblyCopyrightAttribute>(thisAssembly).Copyright;
    }

    /// <summary>
    /// Get attribute of the Assembly
    /// </summary>
    /// <typeparam name="T">Type of Attribute</typeparam>
    /// <param name="assembly">Assembly containing an Attribute</param>
    /// <returns>Attribute or null</returns>
    private static T GetAssemblyAttribute<T>(Assembly assembly) where T : Attribute
    {
        // The returned value is null when the attribute is absent, so every caller dereferences a
        // possibly null result.
        if (assembly == null)
        {
            throw new ArgumentNullException("assembly");
        }
        var attribs = assembly.GetCustomAttributes(typeof (T), false);
        if (attribs.Length == 0)
        {
            return null;
        }
        // Only the first attribute is used. Inheritance is not searched.
        return attribs.FirstOrDefault() as T;
    }

    /// <summary>
    /// Company
    /// </summary>
    public string Company { get; private set; }

    /// <summary>
    /// Product
    /// </summary>
    public string Product { get; private set; }
    /// <summary>
    /// Application Name
    /// </summary>
    public string ProgramName { get; private set; }

    /// <summary>
    /// version
    /// </summary>
    public string Version { get; private set; }
    /// <summary>
    /// Copyright
    /// </summary>
    public string Copyright { get; private set; }
}
