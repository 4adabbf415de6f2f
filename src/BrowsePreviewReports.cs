namespace Elsanex
{
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public partial class BrowsePreviewReports : Fennotro8Form
    {





























    }
}
