using System.Data;
using TeldeVan.Class;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// File attachment (JOBS 22): a file attached to a document is recorded in TCNMFleObj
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
        /// JOBS 22: the file chosen for a withholding-tax document is recorded with its path,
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
