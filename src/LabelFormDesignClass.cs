/*
 * Declares six empty subclasses of LabelFormDesign; each inherits its behavior unchanged, so only
 * the distinct type name separates them.
 */
using DevComponents.DotNetBar.SuperGrid;

namespace Elsanex
{
    public class طول :  LabelFormDesign
    {
    }
    public class عرض : LabelFormDesign
    {
    }
    public class مساحت : LabelFormDesign
    {
    }
    public class قیمت_واحد : LabelFormDesign
    {
    }
    public class تعداد : LabelFormDesign
    {
    }
    public class فنی : LabelFormDesign
    {
    }
}
