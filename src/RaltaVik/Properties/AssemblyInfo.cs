using System.Reflection;

using AssemblyDefinition;

[assembly: AssemblyTitle(GlobalDefinition.file_description)]
[assembly: AssemblyDescription(LocalDefinition.description)]
[assembly: AssemblyCompany(GlobalDefinition.company_name)]
[assembly: AssemblyProduct(GlobalDefinition.product_name)]
[assembly: AssemblyCopyright(GlobalDefinition.legal_copyright)]
[assembly: AssemblyTrademark(GlobalDefinition.legal_trademarks)]
[assembly: AssemblyVersion(GlobalDefinition.product_version)]
[assembly: AssemblyFileVersion(GlobalDefinition.file_version)]
[assembly: AssemblyInformationalVersion(GlobalDefinition.product_version)]
