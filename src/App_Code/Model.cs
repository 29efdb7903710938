/*
 * Plain data models whose property names match the table columns, so DBHelper.GetSelect fills them
 * by reflection and silently skips any column without a same-named property; the page and picture
 * inserts read them back as parameters.
 */
using System;
namespace EvreTix.Model
{
    public class M_MuTemp
    {
        public int Mu_PClass { get; set; }
        public int Mu_Class { get; set; }
        public string Mu_BackImg { get; set; } = "";
    }
    public class M_MuPage
    {
        public int U_PageID { get; set; }
        public int U_Class { get; set; }
        public int U_Pagenum { get; set; }
        public int U_PClass { get; set; }
        public int U_Tid { get; set; }
        /// <summary>
        /// Starting at "" keeps this empty rather than null when the id has no row or the column is
        /// NULL, since GetSelect leaves the default in place.
        /// </summary>
        public string U_PageUrl { get; set; } = "";
        public string U_Xml { get; set; } = "";
    }
    public class M_MuPic
    {
        public string p_pic1 { get; set; }
        public string p_pic2 { get; set; }
        public string p_picid { get; set; }
        public int p_tempid { get; set; }
        public DateTime p_addtime { get; set; }
    }
}
