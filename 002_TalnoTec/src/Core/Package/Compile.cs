/*
 * Builds a C# assembly from source files with the CodeDom C# provider, passing the references,
 * embedded resources, an optional Win32 manifest and extra compiler switches. If the compiler
 * reports errors, it throws CompileException, which keeps the CompilerResults. That exception's
 * ErrorDetails then turns the results into readable text.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Text;
using SelsaRen.Build.Properties;

namespace SelsaRen.Build.Core.Package
{
    public static class Compile
    {
        public static void CompileAssembly(string[] classFiles, string[] resources, string[] references,
            string mainClass, string outputFile, string manifestFile, string datFile, 
            bool generateExecutable, string compilerOptions)
        {
            // Create a C# code provider
            Microsoft.CSharp.CSharpCodeProvider cs = new Microsoft.CSharp.CSharpCodeProvider();
            // Create and set initialize
            // compiler's parameters
            CompilerParameters prms = new CompilerParameters();
            prms.GenerateExecutable = generateExecutable;
            prms.OutputAssembly = outputFile;
            prms.MainClass = mainClass;

            foreach (string res in references)
            {
                prms.ReferencedAssemblies.Add(res);
            }//foreach

            StringBuilder sb = new StringBuilder();
            foreach (string res in resources)
            {
                // Each resource becomes a quoted /res: switch followed by a space, so a path with
                // spaces stays one argument; a resource "a b.txt" yields "/res:a b.txt" wrapped in
                // double quotes.
                sb.Append(string.Format(CultureInfo.CurrentCulture, "\"/res:{0}\"", res));
                sb.Append(" ");
            }//foreach

            // The manifest switch is added only when a path is given; a null manifestFile leaves
            // it out entirely.
            if (manifestFile != null)
            {
                sb.Append(string.Format(CultureInfo.CurrentCulture, "\"/win32manifest:{0}\" ", manifestFile));
            }

            // The data file is embedded through EmbeddedResources rather than a /res switch, and
            // it is added whatever the other inputs are.
            prms.EmbeddedResources.Add(datFile);

            // A null compilerOptions becomes empty, so the options string is the resource and
            // manifest switches, one space, then the caller's options.
            prms.CompilerOptions = sb + " " + ( compilerOptions ?? string.Empty );

            // Compile the class files
            // with the compiler's parameters

            CompilerResults res2 = cs.CompileAssemblyFromFile(prms, classFiles);

            // Check whether any error was
            // present or not
            if (res2.Errors.HasErrors)
            {
                // Only errors throw; a build with warnings alone returns normally.
                throw new CompileException(res2);
            }//if
        }
    }

    [Serializable]
    internal class CompileException : ApplicationException
    {
        /// <summary>
        /// The results are kept so ErrorDetails can list each compiler error after the exception is
        /// caught.
        /// </summary>
        private readonly CompilerResults m_results;

        public CompileException(CompilerResults results) : base(GuiStrings.CompileExceptionMsg)
        {
            m_results = results;
        }

        public string ErrorDetails
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine(this.Message);
                foreach (CompilerError err in m_results.Errors)
                {
                    // The "number: " prefix is written only when the compiler supplied an error
                    // number; otherwise only the text is written.
                    if (!string.IsNullOrEmpty(err.ErrorNumber))
                    {
                        sb.Append(err.ErrorNumber);
                        sb.Append(": ");
                    }
                    sb.AppendLine(err.ErrorText);
                }
                return sb.ToString();
            }
        }
    }
}
