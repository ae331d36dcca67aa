/*
 * Describes one nationality with its byte code, names, country names, optional type and mapping
 * code, serial and audit fields. Creator and creation date are plain value types; modifier and
 * modification date may be null.
 */
using System;
using Models.Base;

namespace Models.Common
{
    public class NationalityModel
    {
        public byte NationalityCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string CountryName { get; set; }

        public string CountryArabic_Name { get; set; }

        public Nullable<int> NationalityType { get; set; }
        /// <summary>
        /// An optional code held next to the MappingResource object below. This class neither links
        /// nor checks the two.
        /// </summary>
        public Nullable<int> MappingCode { get; set; }

        public string Serial { get; set; }


        public virtual MappingResourcesModel MappingResource { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
    }
}
