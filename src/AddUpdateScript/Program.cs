/*
 * Sets up an SBO company database from the console. Main may replace the connection string with
 * its first argument, and then Execute runs three steps, each with its own transaction scope and
 * connection. The first step adds or updates the user fields declared by column attributes on two
 * business object types. The second stores and compiles a workflow script from a source file and
 * runs an embedded table script. The third runs an embedded stored procedure script. Both embedded
 * scripts are read from the assembly that holds SboCommands and run through SboRecordsetHelper
 * with the shared logger.
 */
using System;
using System.Reflection;
using Fensanix.Foundation.Data.Sbo;
using Fensanix.Foundation.Data.Sbo.BusinessObjects;
using Fensanix.Foundation.Data.Sbo.Providers;
using Fensanix.Foundation.Data.Sbo.Utilities;
using Fensanix.Foundation.Diagnostics;
using Fensanix.Foundation.Reflection;
using Fensanix.Foundation.Resources;
using Fensanix.Sbo.Logex.Data.BusinessObjects;
using Fensanix.Sbo.Logex.Data.BusinessObjects.Definitions.Tables;
using Fensanix.Sbo.Logex.Data.Providers;
using Fensanix.Sbo.Logex.TORTATIA;
using Fensanix.Sbo.Logex.TORTATIA.BusinessObjects;
using Fensanix.Sbo.Logex.TORTATIA.BusinessObjects.Definitions.Tables;
using System.Transactions;

namespace AddUpdateScript
{
    class Program
    {
        private static string CONNECTION_STRING = "Server=sapdev.example;CompanyDB=SBODemo_US;ExtraDb=TORDENIA_SBODemo_US;UseTrusted=False;DbUserName=sa;DbPassword=<db-password>;UserName=manager;Password=<password>;Pooling=True;MinPoolSize=2;MaxPoolSize=10;ServerType=MSSQL2008;DBCultureInfo=en-US;LicenseServer=localhost:30000";
        /// <summary>
        /// This path is relative, so it resolves against the process working directory. The
        /// workflow source path is built by appending a subfolder and file name to it.
        /// </summary>
        private static string SCRIPT_ROOT = @"..\..\WorkflowScripts";

        static void Main(string[] args)
        {
            // Only the first argument is read. Any further arguments are ignored.
            if (args.Length > 0) CONNECTION_STRING = args[0];
            try
            {
               // Logging goes to the console at the "WARN" level before any work starts.
               LogProvider.SetConsoleAppender("WARN");
               Execute();
             }
            catch (Exception ex)
            {
                // Exceptions from Execute are logged, not rethrown, so the process ends normally.
                // Steps after the failing one are not run.
                s_log.Error("", ex);
            }
            // The pause happens only under a debugger, which keeps the console window open. A
            // plain run exits at once.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                Console.WriteLine("Press <Enter>");
                Console.ReadLine();
            }
        }

        private static readonly ILog s_log = LogProvider.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static void Execute()
        {
            // Each step has its own scope. A failure in a later step cannot roll back a step whose
            // scope has already completed.
            using (TransactionScope scope = TordeniaDbConnection.GetNewTransactionScope())
            {
                using (SboConnection conn = new SboConnection(CONNECTION_STRING))
                {
                    conn.Open();
                    Console.WriteLine("Connection is open to database");
                    // One type is passed per call. Each type's column attributes decide which
                    // fields are created or updated.
                    AddUpdateUserFieldsNotInTransaction(conn, typeof(TordeniaItemTORTATIA));
                    AddUpdateUserFieldsNotInTransaction(conn, typeof(TordeniaSalesDeliveryNoteLineTORTATIA));
                }
                scope.Complete();
            }
            using (TransactionScope scope = TordeniaDbConnection.GetNewTransactionScope())
            {
                using (TordeniaDbConnectionSql conn = new TordeniaDbConnectionSql(CONNECTION_STRING))
                {
                    conn.Open();
                    Console.WriteLine("Workflows");
                    // The arguments are the execution type, the workflow name and the source file
                    // path under SCRIPT_ROOT.
                    AddUpdateWorkflowScript("HOOK_FLOW", "EnterPickingQuantityHookFlow", SCRIPT_ROOT + @"\WorkflowScript_EnterPickingQuantityHookFlow\WorkflowScript_EnterPickingQuantityHookFlow.cs", conn); 
                    Console.WriteLine("Tables");
                    // Only the file name is passed, because RunTableSqlScript adds the resource
                    // prefix.
                    RunTableSqlScript("TORDENIA_TORTATIA_LWSO.sql", conn);
                    // This line is reached only if both calls succeed. If either throws, the scope
                    // is disposed without completing and its transaction rolls back.
                    scope.Complete();
                }
            }
            using (TransactionScope ts = TordeniaDbConnection.GetNewTransactionScope())
            {
                using (SboConnection conn = new SboConnection(CONNECTION_STRING))
                {
                    conn.Open();
                    Console.WriteLine("Connection is open to database");

                    Console.WriteLine("Add SP ");
                    RunStoredProcedureSqlScript("TORDENIA_SP_TORTATIATransactionNotification.sql", conn);
                }
                ts.Complete();
            }
            Console.WriteLine("Done ...");
        }

        /// <summary>
        /// GetBO looks up the extension by code. If none is found, a new one is created with that
        /// code and added; otherwise the existing one is updated. In both cases the name, type code
        /// and the type's type-and-assembly name are overwritten. The finally block disposes the
        /// business object even when Add or Update throws.
        /// </summary>
        private static void AddUpdateExtension(string code, string name, Type type, string extensionTypeCode, TordeniaDbConnectionSql conn)
        {
            TordeniaExtensionProvider extensionProvider = new TordeniaExtensionProvider(conn);
            TordeniaExtension extension = null;

            try
            {
                bool newExtention = false;

                extension = extensionProvider.GetBO(code);
                if (extension == null)
                {
                    newExtention = true;
                    extension = extensionProvider.GetNewBO();
                    extension.Code = code;
                }

                extension.Name = name;
                extension.ExtensionTypeCode = extensionTypeCode;
                extension.Type = ReflectionHelper.GetTypeAndAssemblyName(type);

                if (newExtention)
                {
                    extensionProvider.AddBO(extension);
                }
                else
                {
                    extensionProvider.UpdateBO(extension, false, false);
                }
            }
            finally
            {
                if (extension != null)
                {
                    extension.Dispose();
                }
            }
        }

        /// <summary>
        /// An existing workflow with the same name is reused only when its object type is
        /// "TORDENIA_WFSC"; any other type is left alone and nothing is compiled.
        /// </summary>
        private static void AddUpdateWorkflowScript(string executionType, string name, string sourceFilePath, TordeniaDbConnectionSql sqlConn)
        {
            TordeniaWorkflowProvider wfProvider = new TordeniaWorkflowProvider(sqlConn);
            // The workflow is looked up by name only. The result decides whether a new script is
            // created, an existing script is reused, or nothing is done.
            TordeniaWorkflow workflow = wfProvider.GetWorkflowByName(name);
            TordeniaWorkflowScriptProvider provider = new TordeniaWorkflowScriptProvider(sqlConn);
            TordeniaWorkflowScript script = null;

            //check if WF already exists 
            if (workflow == null)
            {
                script = provider.GetNewBO();
                script.Name = name;
                // The new script is added holding only its name. ExecutionType is set afterwards
                // in the shared block below.
                provider.AddBO(script);
            }
            else if (workflow.ObjType == "TORDENIA_WFSC")
            {
                // The workflow's InternalKey is used as the key of the script.
                script = provider.GetBO(workflow.InternalKey);
            }

            if (script != null)
            {
                script.ExecutionType = executionType;
                // The source file is read at this point, so its path must resolve from the working
                // directory.
                provider.UpdateSourceFromFileAndCompile(script, sourceFilePath,sqlConn);
            }
        }

        private static void RunTableSqlScript(string tableScript, TordeniaDbConnection conn)
        {
            // The resource name is a fixed namespace prefix plus the given file name. For example,
            // "TORDENIA_TORTATIA_LWSO.sql" becomes
            // "Fensanix.Sbo.Logex.TORTATIA.Scripts.Tables.TORDENIA_TORTATIA_LWSO.sql".
            string sql = ResourceHelper.ReadResourceContentAsString(Assembly.GetAssembly(typeof(SboCommands)), "Fensanix.Sbo.Logex.TORTATIA.Scripts.Tables." + tableScript);
            SboRecordsetHelper.RunSqlScript(s_log, sql, conn);
        }

       

        /// <summary>
        /// All given types go to the provider in a single call. Any exception reaches the caller
        /// unchanged.
        /// </summary>
        private static void AddUpdateUserFieldsNotInTransaction(SboConnection conn, params Type[] types)
        {
            SboUserFieldMDProvider provider = new SboUserFieldMDProvider(conn);

            try
            {
                provider.AddUpdateUserFields(types);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs a stored procedure script embedded as a resource
        /// </summary>
        /// <param name="spScript">script resource name</param>
        /// <param name="conn">db connection</param>
        private static void RunStoredProcedureSqlScript(string spScript, TordeniaDbConnection conn)
        {

            // The lookup works as in RunTableSqlScript but uses the StoredProcedures prefix, so
            // the file name must match a resource in that folder.
            string sql = ResourceHelper.ReadResourceContentAsString(Assembly.GetAssembly(typeof(SboCommands)), "Fensanix.Sbo.Logex.TORTATIA.Scripts.StoredProcedures." + spScript);
            SboRecordsetHelper.RunSqlScript(s_log, sql, conn);
        }
    }
}
