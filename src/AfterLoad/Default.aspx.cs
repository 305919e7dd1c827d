/*
 * Lists the files in the site's Images folder as site-relative paths and serves them in pages. The
 * first request binds the first 24 to the repeater. A static web method returns later slices as
 * list-item HTML, with skipCount set to the number of images already shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;

namespace AfterLoad {
    public partial class Default : System.Web.UI.Page {
        protected void Page_Load(object sender, EventArgs e) {
            // Binding only on the first request keeps postbacks from rebinding the list.
            if (!IsPostBack) {
                LoadImages(24);
            }
        }

        private void LoadImages(int loadCount) {
            string root = HttpContext.Current.Server.MapPath("~/Images");
            string siteRoot = HttpContext.Current.Server.MapPath("~");
            var pictureList = Directory.GetFiles(root).Select(file => new { img = file.Replace(siteRoot, "") }).Take(loadCount).ToList();

            rptImageList.DataSource = pictureList;
            rptImageList.DataBind();
        }

        [WebMethod]
        public static string LoadImages(int loadCount, int skipCount) {
            string root = HttpContext.Current.Server.MapPath("~/Images");
            string siteRoot = HttpContext.Current.Server.MapPath("~");
            // Skip then Take gives a window: skipCount 24 and loadCount 12 yield files 25 to 36,
            // and past the end the result is an empty string.
            var pictureList = Directory.GetFiles(root).Select(file => new { img = file.Replace(siteRoot, "") }).Skip(skipCount).Take(loadCount).ToList();

            StringBuilder result = new StringBuilder();
            foreach (var image in pictureList) {
                // Turns backslashes into forward slashes so the path works as a URL in src.
                var picSrc = image.img.Replace("\\", "/");
                // A static method has no page instance, so one is created to call SpliceTag.
                result.Append(new Default().SpliceTag(picSrc));
            }

            return result.ToString();
        }

        public StringBuilder SpliceTag(string imageSrc) {          
            StringBuilder sb = new StringBuilder();           
            sb.AppendFormat("<li>");
            sb.AppendFormat("<img src='{0}' />", imageSrc);
            sb.AppendFormat("</li>");
          
            return sb;        
        }
    }
}
