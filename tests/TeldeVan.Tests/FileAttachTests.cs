using System;
using System.Data;
using System.IO;
using System.Net;
using TeldeVan.Class;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// File attachment: a file attached to a document is recorded in TCNMFleObj and
    /// uploaded to the back office by the upload sync
    /// </summary>
    public class FileAttachTests
    {
        private const string tC_Bch = "T22";

        public FileAttachTests()
        {
            cTestUI.C_OPNxDB();
            cVB.tVB_UsrCode = "T22USR";
            new cDatabase().C_SETnDataQueryPrm("DELETE FROM TCNMFleObj WHERE FTFleRefID2 = @ptBch", new { ptBch = tC_Bch });
        }

        private static DataTable C_GEToFiles(string ptDocNo)
        {
            return new cDatabase().C_GEToDataTablePrm("SELECT FTFleRefTable, FNFleSeq, FTFleType, FTFleObj, FTFleName, FTCreateBy FROM TCNMFleObj"
                + " WHERE FTFleRefID1 = @ptDoc AND FTFleRefID2 = @ptBch ORDER BY FNFleSeq", new { ptDoc = ptDocNo, ptBch = tC_Bch });
        }

        /// <summary>
        /// The file chosen for a withholding-tax document is recorded with its path,
        /// name and type, first of the document
        /// </summary>
        [Fact]
        public void InsFileAttach_RecordsPathNameTypeFirstSeq()
        {
            Assert.True(new cFileAttach().C_INSbFileAttach("TPSTTaxHD", "T22DOC1", tC_Bch, @"C:\Docs\O'Hara scan.pdf"));

            DataTable oRows = C_GEToFiles("T22DOC1");
            Assert.Single(oRows.Rows);
            Assert.Equal("TPSTTaxHD", oRows.Rows[0]["FTFleRefTable"]);
            Assert.Equal(1, System.Convert.ToInt32(oRows.Rows[0]["FNFleSeq"]));
            Assert.Equal("pdf", oRows.Rows[0]["FTFleType"]);
            Assert.Equal(@"C:\Docs\O'Hara scan.pdf", oRows.Rows[0]["FTFleObj"]);
            Assert.Equal("O'Hara scan", oRows.Rows[0]["FTFleName"]);
            Assert.Equal("T22USR", oRows.Rows[0]["FTCreateBy"]);
        }

        /// <summary>
        /// Files are numbered per table and document: the next file of the document is 2, the
        /// first file of another document 1
        /// </summary>
        [Fact]
        public void InsFileAttach_SeqCountsPerDocument()
        {
            cFileAttach oAttach = new cFileAttach();
            Assert.True(oAttach.C_INSbFileAttach("TARTSpDT", "T22DOC2", tC_Bch, @"C:\a.jpg"));
            Assert.True(oAttach.C_INSbFileAttach("TARTSpDT", "T22DOC2", tC_Bch, @"C:\b.png"));
            Assert.True(oAttach.C_INSbFileAttach("TARTSpDT", "T22DOC3", tC_Bch, @"C:\c.jpg"));

            DataTable oDoc2 = C_GEToFiles("T22DOC2");
            Assert.Equal(new[] { 1, 2 }, new[] { System.Convert.ToInt32(oDoc2.Rows[0]["FNFleSeq"]), System.Convert.ToInt32(oDoc2.Rows[1]["FNFleSeq"]) });
            Assert.Equal("png", oDoc2.Rows[1]["FTFleType"]);
            Assert.Equal(1, System.Convert.ToInt32(C_GEToFiles("T22DOC3").Rows[0]["FNFleSeq"]));
        }

        /// <summary>
        /// Two files attached to a withholding-tax certificate, as wWhTax saves them
        /// (files, then the change log of its files, then the upload sync): both are uploaded, the
        /// back office holds them and their rows keep its address
        /// </summary>
        [Fact]
        public void Attach_TwoFiles_UploadedAndHeldByBackOffice()
        {
            cVB.tVB_BchCode = tC_Bch;
            cVB.tVB_AgnCode = "00001";
            string tDocNo = "T22UP" + DateTime.Now.ToString("HHmmssfff");
            string tDir = Path.Combine(Path.GetTempPath(), tDocNo);
            Directory.CreateDirectory(tDir);
            string[] atFile = { Path.Combine(tDir, "scan1.pdf"), Path.Combine(tDir, "photo2.jpg") };
            File.WriteAllText(atFile[0], "certificate scan " + tDocNo);
            File.WriteAllText(atFile[1], "photo " + tDocNo);

            foreach (string tFile in atFile)
            {
                Assert.True(new cFileAttach().C_INSbFileAttach("TPSTTaxHD", tDocNo, cVB.tVB_BchCode, tFile));
            }
            cSale.C_PRCxAdd2TmpLogChg((int)eTable.TCNMFleObj, tDocNo, false);
            new cSyncData().C_PRCxSyncUld(false);

            string tSqlSta = "SELECT ISNULL(MAX(FTLogStaPrc),'') FROM TCNTTmpLogChg WHERE FNLogType = 121 AND FTLogCode = @ptDoc";
            DateTime dEnd = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < dEnd && new cDatabase().C_GEToDataQueryPrm<string>(tSqlSta, new { ptDoc = tDocNo }) != "2")
            {
                System.Threading.Thread.Sleep(200);
            }
            Assert.Equal("2", new cDatabase().C_GEToDataQueryPrm<string>(tSqlSta, new { ptDoc = tDocNo }));

            DataTable oRows = C_GEToFiles(tDocNo);
            Assert.Equal(2, oRows.Rows.Count);
            using (WebClient oWeb = new WebClient())
            {
                for (int nRow = 0; nRow < 2; nRow++)
                {
                    string tUrl = Convert.ToString(oRows.Rows[nRow]["FTFleObj"]);
                    Assert.StartsWith("http", tUrl);
                    Assert.Equal(File.ReadAllText(atFile[nRow]), oWeb.DownloadString(tUrl));
                }
            }
        }

        /// <summary>
        /// A document without files (a full tax invoice queues its files whether it has any)
        /// queues no upload of files, so none waits for ever for files that are not there
        /// </summary>
        [Fact]
        public void LogChg_DocumentWithoutFiles_QueuesNothing()
        {
            cSale.C_PRCxAdd2TmpLogChg((int)eTable.TCNMFleObj, "T22NOFILE", false);
            Assert.Equal(0, new cDatabase().C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TCNTTmpLogChg WHERE FNLogType = 121 AND FTLogCode = 'T22NOFILE'", null));
        }

        /// <summary>
        /// No file path: nothing is recorded and the call fails
        /// </summary>
        [Fact]
        public void InsFileAttach_NoPath_FailsNothingRecorded()
        {
            Assert.False(new cFileAttach().C_INSbFileAttach("TPSTTaxHD", "T22DOC4", tC_Bch, null));
            Assert.Empty(C_GEToFiles("T22DOC4").Rows);
        }
    }
}
