using System;
using System.Collections.Generic;
using System.Linq;

namespace Elsanex.DataSources
{
    /// <summary>The head of a printed report: the screen it comes from, then its lines (filter, date, title, captions).</summary>
    public class MasterClass : IDisposable
    {
        public MasterClass(string formName, params string[] lines)
        {
            FormName = formName;
            Lines = lines.ToList();
        }

        public string FormName { get; private set; }

        public List<string> Lines { get; private set; }

        /// <summary>The screen's title: the line the screens hand fourth (after filter, filter 2 and date).</summary>
        public string Title
        {
            get { return Lines.Count > 3 ? Lines[3] : FormName; }
        }

        /// <summary>The caption printed over the report's lines.</summary>
        public string Caption { get; set; }

        public void Dispose()
        {
        }
    }
}
