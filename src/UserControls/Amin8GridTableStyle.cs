using System;
using System.Collections;
using System.Collections.Generic;
using Utilities;

namespace Elsanex
{
    /// <summary>A grid's table style: the list type it maps (MappingName), its column styles in order, and for each
    /// column the list entry (ColonListe) that names the property it shows and how it is searched and sorted.</summary>
    public class Amin8GridTableStyle
    {
        public string MappingName { get; set; }
        public List<ClsColumnProperties> GridColumnStyles { get; } = new List<ClsColumnProperties>();
        public ArrayList ListeCollone { get; set; }
    }

    /// <summary>One column of a table style: the property searched (SearchProperty), the property shown
    /// (MappingName), the screen's filter method (property name, text, operand → predicate) and the sort kind.</summary>
    public class ColonListe
    {
        public ColonListe(string searchProperty, string mappingName, Delegate filterMethod, AmiSortFlag sortFlag)
        {
            SearchProperty = searchProperty;
            MappingName = mappingName;
            FilterMethod = filterMethod;
            SortFlag = sortFlag;
        }

        public string SearchProperty { get; }
        public string MappingName { get; }
        public Delegate FilterMethod { get; }
        public AmiSortFlag SortFlag { get; }
    }
}
