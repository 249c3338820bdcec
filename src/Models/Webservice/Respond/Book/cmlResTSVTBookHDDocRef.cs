/*
 * One reference from the document identified by rtAgnCode, rtBchCode and rtXshDocNo to another
 * document, given by its number, key, type and nullable date.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Book
{
    public class cmlResTSVTBookHDDocRef
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtXshRefType { get; set; }
        public string rtXshRefDocNo { get; set; }
        public string rtXshRefKey { get; set; }
        public DateTime? rdXshRefDocDate { get; set; }
    }
}
