/*
 * Plain data holder with four public string fields. Callers reuse the fields for different
 * columns, such as titles, ids, counts and passage text, so what each field means depends on which
 * constructor call filled it.
 */
namespace App7
{
    public class AuthorClass
    {
        public string RealName;
        public string ServerName;
        public string Count;
        public string ImgUrl;

        public AuthorClass()
        {
        }

        public AuthorClass(string ServerName, string RealName)
        {
            this.ServerName = ServerName;
            this.RealName = RealName;
        }

        public AuthorClass(string ServerName, string RealName, string Count, string ImgUrl)
        {
            this.ServerName = ServerName;
            this.RealName = RealName;
            this.Count = Count;
            this.ImgUrl = ImgUrl;
        }
    }
}
