/*
 * Holds nine integer properties in three groups of three, one group for each of men, jack and
 * womens.
 */
using System.Web;

namespace AddTemplateToMVC4.Models
{
    public class imagesRange
    {
        public int men { get; set; }
        public int imen { get; set; }
        public int nmen { get; set; }
        public int jack { get; set; }
        public int ijack { get; set; }
        public int njack { get; set; }
        public int womens { get; set; }
        public int iwomens { get; set; }
        public int nwomens { get; set; }
    }
}
