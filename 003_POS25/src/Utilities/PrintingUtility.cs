/*
 * Rewrites a DevExpress page header and footer for printing: a bold title centred in the header,
 * and page count, current user and print date across the footer.
 */
using System;
using DevExpress.XtraPrinting;
using System.Drawing;

namespace POS2_5.Utilities
{
    public class PrintingUtility
    {
        /// <summary>
        /// Works on the passed object itself and returns that same instance. The header font keeps
        /// its family and takes the given size in bold. Bracketed footer texts are DevExpress
        /// placeholders that are filled in when printing.
        /// </summary>
        public static PageHeaderFooter BuildPivotHeaderFooter(PageHeaderFooter phf, String pLayoutName, int headerFontSize)
        {
            String anyBlank = "";
            String header = pLayoutName;
            phf.Header.Content.Clear();
            // Content entries fill the left, centre and right columns in order, so the blank entry
            // pushes the title into the centre.
            phf.Header.Content.AddRange(new String[] { anyBlank, header });
            phf.Header.LineAlignment = BrickAlignment.Center;
            Font headerFont = new Font(phf.Header.Font.Name, headerFontSize, FontStyle.Bold);        
            phf.Header.Font = headerFont;

            #region Footer 
            String Pages = "Pages: [Page # of Pages #]";
            String User = "User: " + GlobalPM.Instance.Employee.UserName;

            String Date = "Date: [Date Printed]";
            phf.Footer.Content.Clear();
            // Pages goes in the left column, the user in the centre and the date on the right.
            phf.Footer.Content.AddRange(new String[] { Pages, User, Date });
            phf.Footer.LineAlignment = BrickAlignment.Center;
            #endregion

            return phf;
        }
    }
}
