/*
 * Stores workflow scripts in TORDENIA_WFSC and compiles their C# source with Roslyn.
 * UpdateSourceFromFileAndCompile reads a source file and compiles it in memory against the running
 * platform's assemblies. Only after a successful build does it put the source and DLL bytes on the
 * script and write them, with ExecutionType, to the script's row.
 */
using System;
using System.IO;
using System.Linq;
using Dapper;
using Fensanix.Foundation.Data.Sbo;
using Fensanix.Sbo.Logex.Data.BusinessObjects;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Emit;

namespace Fensanix.Sbo.Logex.Data.Providers
{
    public class TordeniaWorkflowScriptProvider
    {
        private readonly TordeniaDbConnectionSql m_conn;

        public TordeniaWorkflowScriptProvider(TordeniaDbConnectionSql conn)
        {
            m_conn = conn;
        }

        public TordeniaWorkflowScript GetNewBO()
        {
            return new TordeniaWorkflowScript();
        }

        public TordeniaWorkflowScript GetBO(int internalKey)
        {
            return m_conn.Connection.QuerySingleOrDefault<TordeniaWorkflowScript>("SELECT * FROM TORDENIA_WFSC WHERE InternalKey = @internalKey", new { internalKey });
        }

        public void AddBO(TordeniaWorkflowScript script)
        {
            // RETURNING hands back the key the database gave the new row; it becomes the script's
            // InternalKey, which later updates match on.
            script.InternalKey = m_conn.Connection.ExecuteScalar<int>("INSERT INTO TORDENIA_WFSC (Name, ExecutionType, Source, Assembly) VALUES (@Name, @ExecutionType, @Source, @Assembly) RETURNING InternalKey", script);
        }

        public void UpdateSourceFromFileAndCompile(TordeniaWorkflowScript script, string sourceFilePath, TordeniaDbConnectionSql conn)
        {
            // Backslashes become the platform separator, so a path written as Scripts\A.cs opens
            // as Scripts/A.cs on Linux.
            string source = File.ReadAllText(sourceFilePath.Replace('\\', Path.DirectorySeparatorChar));
            // TRUSTED_PLATFORM_ASSEMBLIES is the .NET host's list of assembly paths joined by
            // Path.PathSeparator. Each path becomes a reference, so the script can use any
            // assembly on that list. The script's Name becomes the assembly name.
            CSharpCompilation compilation = CSharpCompilation.Create(script.Name, new[] { CSharpSyntaxTree.ParseText(source) },
                ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator).Select(path => MetadataReference.CreateFromFile(path)),
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
            using (MemoryStream assembly = new MemoryStream())
            {
                EmitResult result = compilation.Emit(assembly);
                // On failure all diagnostics, one per line, form the exception message. The script
                // object and its row keep their earlier source and assembly, which the tests
                // check.
                if (!result.Success)
                {
                    throw new InvalidOperationException(string.Join(Environment.NewLine, result.Diagnostics));
                }
                script.Source = source;
                script.Assembly = assembly.ToArray();
            }
            // The row is matched by InternalKey and written through the conn argument, not the
            // provider's own connection; Name is left unchanged.
            conn.Connection.Execute("UPDATE TORDENIA_WFSC SET ExecutionType = @ExecutionType, Source = @Source, Assembly = @Assembly WHERE InternalKey = @InternalKey", script);
        }
    }
}
