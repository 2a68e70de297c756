using System.Reflection;

[assembly: AssemblyVersion("5.910.5.4")]
