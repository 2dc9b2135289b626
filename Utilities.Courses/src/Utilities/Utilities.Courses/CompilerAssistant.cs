using System.Reflection;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Emit;
using Microsoft.CodeAnalysis.Text;
using Utilities.DataGenerator;

namespace Utilities.Courses
{
    /// <summary>
    /// Compiles a single C# source with Roslyn. It references the core library, Console, this
    /// assembly and the FrequentWords assembly, plus the caller's libs and refs.
    /// </summary>
    public static class CompilerAssistant
    {
        public static string LanguageVersion() 
        {
            return CSharpParseOptions.Default.LanguageVersion.ToDisplayString();
        }

        /// <summary>
        /// Generate an assembly from a source.
        /// </summary>
        /// <param name="sourceFile">Path to source file.</param>
        /// <param name="libs">Array of dependent assemblies (DLLs) that need to be referenced.</param>
        /// <param name="refs">Array of dependent system assemblies (DLLs) that are referenced using an offset from the library containing <code>object</code>.</param>
        /// <returns>A byte array represents the compiled assembly.</returns>
        public static byte[] AssemblyFromSource(string sourceFile, string[] libs, string[] refs)
        {
            // Stays null when compilation fails, so callers get null and a printed error summary
            // instead of an exception.
            byte[] assembly = null;
            string errorSummary = CompileSource(File.ReadAllText(sourceFile), ref assembly, libs, refs);

            
            if (!String.IsNullOrEmpty(errorSummary))
            {
                Console.WriteLine("File " + sourceFile + " cannot be compiled:\n" + errorSummary);
            }
            return assembly;
        }

        /// <summary>
        /// Generate an assembly from a source.
        /// </summary>
        /// <param name="sourceFile">Path to source file.</param>
        /// <param name="libs">Array of dependent assemblies (DLLs) that need to be referenced.</param>
        /// <param name="refs">Array of dependent system assemblies (DLLs) that are referenced using an offset from the library containing <code>object</code>.</param>
        /// <returns>Path to assembly file.</returns>
        public static string AssemblyFileFromSource(string sourceFile, string[] libs, string[] refs)
        {
            string pathToAssemblyFile = string.Empty;
            // A GUID name keeps repeated or concurrent compiles from overwriting each other. The
            // file is left in the temp folder.
            var pathToTmpAssemblyFile = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".dll"; 

            string errorSummary = CompileSource(File.ReadAllText(sourceFile), pathToTmpAssemblyFile, libs, refs);
           
            if (string.IsNullOrEmpty(errorSummary))
            {
                pathToAssemblyFile = pathToTmpAssemblyFile;
            }
            else
            {
                Console.WriteLine("File " + sourceFile + " cannot be compiled:\n" + errorSummary);
            }
            // Empty string, not null, signals failure.
            return pathToAssemblyFile;
        }

        /// <summary>
        /// Compile source to a file.
        /// </summary>
        /// <param name="sourceCode">Source code text.</param>
        /// <param name="targetAssembly">Path to DLL target.</param>
        /// <param name="libs">Path to a list of dependent DLLs.</param>
        /// <param name="refs">Path to dependent system DLLs.</param>
        /// <returns>String containing compiler erors.</returns>
        public static string CompileSource(string sourceCode, string targetAssembly, string[] libs, string[] refs)
        {
            // The assembly name is taken from the target file name, so each temporary DLL gets its
            // own identity.
            CSharpCompilation compilation = CreateCompilation(sourceCode, Path.GetFileNameWithoutExtension(targetAssembly), libs, refs);
            return GetErrors(compilation.Emit(targetAssembly));
        }

        /// <summary>
        /// Compile source to a byte array containing the assembly.
        /// </summary>
        /// <param name="sourceCode">The source code text.</param>
        /// <param name="targetAssembly">Reference to assembly in bytes.</param>
        /// <param name="libs">Path to a list of dependent DLLs.</param>
        /// <param name="refs">Path to dependent system DLLs.</param>
        /// <returns>String containing compiler errors.</returns>
        public static string CompileSource(string sourceCode, ref byte[] targetAssembly, string[] libs, string[] refs)
        {
            // Every in-memory compile uses the same assembly name.
            CSharpCompilation compilation = CreateCompilation(sourceCode, "Dummy", libs, refs);
            EmitResult result = null;

            using (var mem = new MemoryStream())
            {
                result = compilation.Emit(mem);
                if (result.Success)
                {
                    // Hack needed to ensure assemblies are loaded
                    // See: https://stackoverflow.com/questions/39856479/roslyn-net-security-exception
                    foreach (var dll in libs)
                    {
                        // These paths were already made absolute by CreateCompilation, which
                        // rewrites the libs and refs arrays in place. Loading happens only after a
                        // successful emit.
                        var forceLoadInLoadContext = System.Runtime.Loader.AssemblyLoadContext.Default.LoadFromAssemblyPath(dll);
                    }
                    foreach (var dll in refs)
                    {
                        var forceLoadInLoadContext = System.Runtime.Loader.AssemblyLoadContext.Default.LoadFromAssemblyPath(dll);
                    }
                    mem.Seek(0, SeekOrigin.Begin);
                    targetAssembly = mem.ToArray();
                }
            }
            // On failure targetAssembly keeps whatever value the caller passed in.
            return GetErrors(result);
        }

        private static string GetErrors(EmitResult result)
        {
            string s = string.Empty;
            // An empty result means success. Plain warnings are dropped; only errors and
            // warnings-as-errors are reported.
            if (!result.Success)
            {
                StringBuilder sb = new StringBuilder();

                IEnumerable<Diagnostic> failures = result.Diagnostics.Where(diagnostic =>
                    diagnostic.IsWarningAsError ||
                    diagnostic.Severity == DiagnosticSeverity.Error);

                foreach (Diagnostic diagnostic in failures)
                {
                    sb.AppendLine($"{diagnostic.Id}: {diagnostic.GetMessage()}");
                }
                s = sb.ToString();
            }
            return s;
        }

        /// <summary>
        /// Compiles source code.
        /// </summary>
        /// <param name="sourceCode">Source code in .cs.</param>
        /// <param name="assemblyName">Name of the target assembly.</param>
        /// <param name="libs">Path to a list of dependent DLLs.</param>
        /// <param name="refs">Path to dependent system DLLs.</param>
        /// <returns>Compilation object ready to be emitted.</returns>
        private static CSharpCompilation CreateCompilation(string sourceCode, string assemblyName, string[] libs, string[] refs)
        {
            SourceText sourceText = SourceText.From(sourceCode);

            // Parses with the default language version, the same one LanguageVersion() reports.
            var options = CSharpParseOptions.Default.WithLanguageVersion(CSharpParseOptions.Default.LanguageVersion);
            SyntaxTree tree = SyntaxFactory.ParseSyntaxTree(sourceText, options);

            var references = new List<MetadataReference>
            {
                MetadataReference.CreateFromFile(typeof(object).Assembly.Location),
                MetadataReference.CreateFromFile(typeof(System.Console).Assembly.Location),
                MetadataReference.CreateFromFile(Assembly.GetExecutingAssembly().Location),
                MetadataReference.CreateFromFile(typeof(FrequentWords).Assembly.Location)
            };
            
            for (int i=0; i<libs.Length; i++) 
            {
                // Overwrites the caller's array element, resolving relative paths against the
                // current directory.
                libs[i] = Path.GetFullPath(libs[i]);
                references.Add(MetadataReference.CreateFromFile(libs[i]));
            }

            var systemLocation = Path.GetDirectoryName(typeof(object).Assembly.Location);
            for (int i = 0; i < refs.Length; i++)
            {
                // A ref is a file name under the core library's directory, e.g.
                // "System.Runtime.dll". Path.Combine returns an already absolute ref unchanged, so
                // reusing the same array does not nest paths.
                refs[i] = Path.Combine(systemLocation, refs[i]);
                references.Add(MetadataReference.CreateFromFile(refs[i]));
            }

            Assembly? entryAssembly = Assembly.GetEntryAssembly();

            if (entryAssembly != null)
            {
                // Adds every assembly the entry assembly references, so sources can use what the
                // host program uses. Assembly.Load throws if one of them cannot be resolved.
                entryAssembly.GetReferencedAssemblies().ToList().ForEach(a => references.Add(MetadataReference.CreateFromFile(Assembly.Load(a).Location)));
            }

            return CSharpCompilation.Create(
                assemblyName,
                new[] { tree },
                references,
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, optimizationLevel: OptimizationLevel.Release, assemblyIdentityComparer: DesktopAssemblyIdentityComparer.Default)
            );
        }
    }
}
