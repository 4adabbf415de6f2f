/*
 * Holds an integer Type with a string Value; it has no behavior.
 */
namespace Elsanex
{
    using System;

    public class clsRightClick
    {
        public int Type;
        public string Value;
    }
}
