/*
 * Integration tests. The first installs the module twice through the AddUpdateScript entry point,
 * then checks the company and add-on databases. The second checks that item and delivery line
 * properties keep their values.
 */
using System;
using System.IO;
using System.Reflection;
using Dapper;
using Fensanix.Foundation.Data.Sbo;
using Fensanix.Sbo.Logex.Data.BusinessObjects;
using Fensanix.Sbo.Logex.Data.Providers;
using Fensanix.Sbo.Logex.TORTATIA.BusinessObjects;
using Npgsql;
using SAPbobsCOM;
using Xunit;

namespace Fensanix.Tests
{
    public class ModuleTests
    {
        private const string CONNECTION_STRING = "Server=localhost;CompanyDB=SBODemo_US;ExtraDb=TORDENIA_SBODemo_US;UseTrusted=False;DbUserName=sbo;DbPassword=sbo;UserName=manager;Password=manager;ServerType=MSSQL2008;LicenseServer=localhost:30000";
        private const string NOTIFICATION = "SELECT error FROM TORDENIA_SP_TORTATIATransactionNotification('15', 'A', '1')";

        [Fact]
        public void ProgramInstallsTheModuleAgainAndAgain()
        {
            // Makes the installer's Debug output folder, five levels above the test binaries, the
            // current directory before its assembly is loaded and run.
            Directory.SetCurrentDirectory(Path.Combine(AppContext.BaseDirectory, "../../../../../src/AddUpdateScript/bin/Debug"));
            MethodInfo main = Assembly.Load("AddUpdateScript").EntryPoint;
            main.Invoke(null, new object[] { new[] { CONNECTION_STRING } });
            // The second run must leave the same state as the first, which the assertions below
            // check.
            main.Invoke(null, new object[] { new[] { CONNECTION_STRING } });

            using (NpgsqlConnection company = new NpgsqlConnection("Host=localhost;Database=SBODemo_US;Username=sbo;Password=sbo"))
            {
                // ORDER BY 1 sorts the combined text, so the DLN1 field comes before the OITM one.
                // Exactly two rows means the second run added no duplicate fields.
                Assert.Equal(new[] { "DLN1 TORDENIA_TORTATIA_TOWE", "OITM TORDENIA_TORTATIA_IVAW" }, company.Query<string>("SELECT TableID || ' ' || AliasID FROM CUFD ORDER BY 1"));
                // QuerySingle also requires exactly one OITM row; its new field holds N.
                Assert.Equal("N", company.QuerySingle<string>("SELECT U_TORDENIA_TORTATIA_IVAW FROM OITM"));
                company.Execute("UPDATE OITM SET U_TORDENIA_TORTATIA_IVAW = 'Y'");
                // With the item set to Y and no line weight, the notification returns 1. Once the
                // weight is 2.5, it returns 0.
                Assert.Equal(1, company.QuerySingle<int>(NOTIFICATION));
                company.Execute("UPDATE DLN1 SET U_TORDENIA_TORTATIA_TOWE = 2.5");
                Assert.Equal(0, company.QuerySingle<int>(NOTIFICATION));
            }
            using (TordeniaDbConnectionSql addOn = new TordeniaDbConnectionSql(CONNECTION_STRING))
            {
                addOn.Open();
                // The LWSO table must exist and be empty after installing.
                Assert.Equal(0, addOn.Connection.QuerySingle<int>("SELECT count(*) FROM TORDENIA_TORTATIA_LWSO"));
                TordeniaWorkflowScriptProvider provider = new TordeniaWorkflowScriptProvider(addOn);
                // QuerySingle throws unless TORDENIA_WFSC has exactly one row, so both runs share
                // one script row.
                TordeniaWorkflowScript script = provider.GetBO(addOn.Connection.QuerySingle<int>("SELECT InternalKey FROM TORDENIA_WFSC"));
                Assert.Equal("HOOK_FLOW", script.ExecutionType);
                Assert.NotEmpty(script.Assembly);

                string brokenSourceFilePath = Path.GetTempFileName();
                File.WriteAllText(brokenSourceFilePath, "class Broken {");
                // The unterminated class fails to compile, so the stored Source must still be the
                // earlier one.
                Assert.Throws<InvalidOperationException>(() => provider.UpdateSourceFromFileAndCompile(script, brokenSourceFilePath, addOn));
                Assert.DoesNotContain("Broken", provider.GetBO(script.InternalKey).Source);
            }
        }

        [Fact]
        public void BusinessObjectsKeepVariableWeightAndTotalWeight()
        {
            // A fresh SAPbobsCOM Items object gives the item its user fields.
            Items items = new Items();
            TordeniaItemTORTATIA item = new TordeniaItemTORTATIA(items);
            // With no value set, the property reads false. Setting it true stores Y in
            // U_TORDENIA_TORTATIA_IVAW.
            Assert.False(item.IsVariableWeight);
            item.IsVariableWeight = true;
            Assert.True(item.IsVariableWeight);
            Assert.Equal("Y", items.UserFields.Fields.Item("U_TORDENIA_TORTATIA_IVAW").Value);

            // This line has no DI API object behind it, yet the weight still reads back as 12.5.
            TordeniaSalesDeliveryNoteLineTORTATIA line = new TordeniaSalesDeliveryNoteLineTORTATIA();
            line.WeightTORTATIA = 12.5;
            Assert.Equal(12.5, line.WeightTORTATIA);
        }
    }
}
