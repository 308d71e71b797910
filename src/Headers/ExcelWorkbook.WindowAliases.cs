/*
 * Part of ExcelWorkbook that adds a parameterless constructor and two nullable aliases for
 * WindowTopX and WindowTopY, so setting XWindow changes WindowTopX, and the same holds for
 * YWindow.
 */
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public partial class ExcelWorkbook : BaseElement    
    {
        public ExcelWorkbook()
            :base("ExcelWorkbook")
        {            
        }

        public int? XWindow
        {
            get
            {
                return WindowTopX;
            }

            set
            {
                WindowTopX = value;
            }
        }

        public int? YWindow
        {
            get
            {
                return WindowTopY;
            }

            set
            {
                WindowTopY = value;
            }
        }
    }
}
