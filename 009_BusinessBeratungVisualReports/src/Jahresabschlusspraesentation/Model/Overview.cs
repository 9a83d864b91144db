/*
 * Groups position Details into top, middle and bottom lists, plus OverviewDetails entries that
 * each wrap a further list of Details. Both constructors store the caller's lists themselves, so
 * later changes to those lists show up here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model
{
    [DataContract]
    public class Overview
    {
        [DataMember]
        public List<Details> Top { get; set; }
        [DataMember]
        public List<Details> Middle { get; set; }
        [DataMember]
        public List<Details> Bottom { get; set; }
        [DataMember]
        public List<OverviewDetails> OverviewDetails { get; set; }

        /// <summary>
        /// Leaves all four lists null, so callers must assign them before adding entries.
        /// </summary>
        public Overview()
        {
            
        }

        public Overview(List<Details> topDetails, List<Details> middleDetails, List<Details> bottomDetails, List<OverviewDetails> overviewDetails)
        {
            Top = topDetails;
            Middle =  middleDetails;
            Bottom = bottomDetails;
            OverviewDetails = overviewDetails;
        }
    }

    [DataContract]
    public class OverviewDetails
    {
        [DataMember]
        public List<Details> Details { get; set; }

        public OverviewDetails()
        {
            
        }

        public OverviewDetails(List<Details> listDetails)
        {
            Details = listDetails;
        }
    }
}
