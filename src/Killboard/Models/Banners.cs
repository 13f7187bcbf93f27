/*
 * Lists the files directly inside a physical folder as dropdown items, each showing the file name
 * and carrying a path that starts with '~'.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;

namespace Killboard.Models
{
    public class Banners
    {
        public static List<SelectListItem> GetBanners(string path)
        {
            string[] fileEntries = Directory.GetFiles(path);

            List<SelectListItem> banners = new List<SelectListItem>();
            String mapRoot = HttpContext.Current.Server.MapPath("~");
            foreach (string fileName in fileEntries)
            {
                SelectListItem banner = new SelectListItem();
                banner.Text = Path.GetFileName(fileName);
                // Strips the physical site root and turns backslashes into slashes, so the value
                // is an application path rather than a disk path.
                banner.Value = String.Format("~{0}", fileName.Replace(mapRoot, "").Replace(@"\", "/"));
                banners.Add(banner);
            }

            return banners;
        }
    }
}
