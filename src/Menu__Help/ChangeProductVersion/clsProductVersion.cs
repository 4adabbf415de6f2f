/*
 * Turns strings into numeric codes and back. Each character becomes its decimal char code followed
 * by a '9', so '9' works as the separator in every encoded text. decNu and incNu shift each
 * 9-separated number, Reverse reorders text, and intChekSum folds character sums.
 * CreateCodeInCustomerPC pairs with GetValue, and GetValueInCustomerPC reads a '-'-separated
 * count, version and text built the way CreateCodeForCustomerPC builds it. The fields code, sh and
 * rand1 to rand4 are scratch state reset at the start of each public method, so one instance
 * should not serve two calls at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex.Menu__Help.ChangeProductVersion
{
    class clsProductVersion
    {
        string code;
        string sh;
        byte rand1 = 0, rand2 = 0, rand3 = 0, rand4 = 0;
        int chekSum=0;
        /// <summary>
        /// A single generator per instance, so the three Next calls in one encoding draw different
        /// values.
        /// </summary>
        Random objRandom = new Random();
        public clsProductVersion()
        {

        }
        /// <summary>
        /// اس هلال کلاینت باید در اینجا قرار بگیرد
        /// </summary>
        public string ExeCode{get;set;}
        string SpiletChar
        {
            get
            {
                return "Tech11"+"\n"
                      +"http://www.vendor.example";

            }
        }

        // تولید کد تغییر نسخه در مشتری
        public Tuple<bool, string> CreateCodeInCustomerPC(string code, string sh, bool withSpilet)
        {
            // The inputs are kept in fields so the other helpers and GetValue share them.
            this.code = code;
            this.sh = sh;
            string result = ""; rand1 = 0; rand2 = 0; rand3 = 0; rand4 = 0;
            string intCodeStr="",intshStr="";

            try
            {

                // Each character adds its char code and a '9'. For example "AB" gives 65, 9, 66,
                // 9, which is "659669".
                for (int i = 0; i < code.Length; i++)
                    intCodeStr += ((int)Convert.ToChar(code[i])).To<string>() + "9";

                for (int j = 0; j < sh.Length; j++)
                    intshStr += ((int)Convert.ToChar(sh[j])).To<string>() + "9";

            
                int max, min;

                // Convert.ToInt32 throws OverflowException for more than ten digits, which happens
                // with four or more characters. That exception is caught below and gives (false,
                // "").
                int samanCode = Convert.ToInt32(intCodeStr) * Convert.ToInt32(intshStr);

                // GetNu chooses the range from the parity of the joined text's length. "AB,C" has
                // length 4, so it is even and Next(90, 99) yields 90 to 98; an odd length yields 0
                // to 8.
                GetNu(code+","+sh, out max, out min);
                rand1 = Convert.ToByte(objRandom.Next(min, max));
                samanCode = Convert.ToInt32(decNu(samanCode.To<string>(), rand1));

                GetNu(code + "," + sh, out max, out min);
                rand2 = Convert.ToByte(objRandom.Next(min, max));
                // This is the folded char-code sum of the same joined text. For "AB,C" it is
                // 65+66+44+67 = 242.
                chekSum = intChekSum(code + "," + sh);
                samanCode = Convert.ToInt32(decNu(samanCode.To<string>(), chekSum+rand2));

                // An odd rand2 appends a '9', turning the number n into n*10+9.
                if (rand2 % 2 != 0)
                    samanCode = (Convert.ToInt32(samanCode.To<string>() + "9"));

                GetNu(code + "," + sh, out max, out min);
                rand3 = Convert.ToByte(objRandom.Next(min, max));
                samanCode = Convert.ToInt32(decNu(samanCode.To<string>(), rand3));

                // The comma-joined random values and checksum, prefixed by rand1*2, are passed
                // through Reverse. With withSpilet they are also passed through SpiletStr.
                result = rand1 + "," + chekSum + "," + rand2+"," + rand3 + ",";
                result = Reverse((rand1 * 2) + result, chekSum + rand2);

                if (withSpilet)
                result = SpiletStr(result);
                return Tuple.Create(true, result);

            }
            catch(OverflowException ex)
            {
                return Tuple.Create(false, "");

            }
            catch (Exception ex)
            {
                return Tuple.Create(false, "");
            }

        }
        // بازگرداندن کد مبدا بر اساس کد مشتری
        public Tuple<bool, string> GetValue(string strCode, out string pCode, out string pSH)
        {
            // Fields and out values are cleared first, so a failed parse leaves pCode and pSH
            // empty.
            code = ""; sh = "";
            pCode = ""; pSH = "";
            string r1="", rand1 = "", rand2 = "", chekSum = "", rand3 = "";                
            string[] split;


            try
            {


                // The first character is dropped before parsing.
                strCode = RemoveSpiletStr(strCode);
                r1 = strCode.Substring(0, 1);
                rand1 = (Convert.ToInt32(Reverse(strCode, 0)) / 2).To<string>().SubString(1, 2);

                chekSum = Reverse(strCode, 0).SubString(5, 7);
                code = Remove(ref chekSum, 0, 5).To<string>();

                rand2 = Reverse(Reverse(strCode, 0), Convert.ToInt32(code)).SubString(1, 2);
                chekSum = Reverse(strCode, 0).SubString(3, 5);
                

                code = Reverse(Reverse(strCode, 0), Convert.ToInt32(code)).SubString(2, Reverse(strCode, 0).Length);            

                split = code.Split(',');

                // Any exception while slicing or converting, such as a short string or a
                // non-numeric part, falls to the catch and returns false with an error message.
                for (int i = 0; i < split.Length - 1; i++)
                {
                    code = decNu(code, incNu(split[i], 1).ToInt32());
                }
                rand3 = code.SubString(code.Length - 3, 3);
                code = Reverse(code.Substring(0, code.Length - 3), chekSum.ToInt32()).To<string>();

                for (int i = 0; i < code.Length; i++)
                    split[i] = code.Substring(i * 4 , 3);

                for (int i = 0; i < code.Length / 4; i++)
                    pCode += Convert.ToChar(split[i].To<int>());

                for (int j = 0; j < sh.Length / 4 ; j++)
                    pSH += Convert.ToChar(split[j + (code.Length / 4)].To<int>());

     
                return Tuple.Create(true, "سالم");


            }
            catch {

                return Tuple.Create(false, "خرابی در داده های ورودی.شماره سریال مربوط به سیسنگی محلی مشتری را به درستی وارد کنید");
                
            }
        }
        // تولید کد تغییرنسخه برای مشتری
        public Tuple<bool, string> CreateCodeForCustomerPC(int ExecutionCount, int EProductVersion, bool withSpilet)
        {

            // Counters are reset so values from an earlier call do not leak in.
            string result = ""; rand1 = 0; rand2 = 0; rand3 = 0; rand4 = 0;

            // For example, count 5, version 2 and ExeCode "X" give "5-2-X".
            code = ExecutionCount.To<string>()+"-"+
                   EProductVersion.To<string>()+"-"+
                   ExeCode;

            try
            {

                // "5-2-X" becomes 53,9,45,9,50,9,45,9,88,9, which is "539459509459889".
                for (int i = 0; i < code.Length; i++)
                    result += ((int)Convert.ToChar(code[i])).To<string>() + "9";

     
                result =Reverse(result, 0).To<int>().To<string>();


                // With withSpilet the first character of the result is dropped.
                if(withSpilet)
                result = RemoveSpiletStr(result);
                return Tuple.Create(true, result);


            }
            catch
            {
                return Tuple.Create(false, "");

            }


        }
        // بازگرداندن کد تغییر نسخه بر اساس کد داده شده در سیستم مشتری
        public Tuple<bool, string> GetValueInCustomerPC(string pExeCode, out string ExecutionCount, out int EProductVersion)
        {
          // The local code shadows the field, so the decoded text is collected in this.code.
          this.code = ""; sh = "";
          string Count = "", Version="", code="";
          ExecutionCount = ""; EProductVersion=0;
          string[] split;


           try
            {

                pExeCode = RemoveSpiletStr(pExeCode);
                // The input must fit an int after its first character is removed; otherwise the
                // catch returns false.
                code = Reverse(Convert.ToInt32(pExeCode).To<string>(), 0);
                // Every piece before a '9' is one char code. The loop stops before the last piece,
                // which follows the final separator.
                split = code.Split('9');
                for (int i = 0; i < split.Length-1; i++)
                    this.code += Convert.ToChar(split[i].To<int>());
                // The decoded text is split on '-'. Fewer than two parts throws
                // IndexOutOfRangeException, which the catch turns into false.
                split = this.code.Split('-');
                Count = split[0];
                Version = split[1];
                ExecutionCount = Count;
                EProductVersion= Version.To<int>();
                return Tuple.Create(true, "سالم");
            
            }
            catch { 
            
            return Tuple.Create(false, "خرابی در داده های ورودی.شماره سریال مربوط به سیسنگی تغییر نسخه مشتری را به درستی وارد کنید");

            }

        }





        /// <summary>
        /// An even length gives 90 and 99, an odd one gives 0 and 9. Random.Next excludes max, so
        /// 99 or 9 is never drawn.
        /// </summary>
        private void GetNu(string code, out int max, out int min)
        {
            min = 0; max = 0;
            if (code.Length % 2 == 0)
            { 
                min = 90; 
                max = 99;
            }
            else
            {
                min = 0; 
                max = 9;

            }
        }
        /// <summary>
        /// A '9' is appended so the last number is terminated. For example "1234" with dec 1 splits
        /// to "1234", is replaced by "1233" and returns "12339". Empty pieces from "99" make
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        private string decNu(string code, int dec)
        {
           string[] split;

           code = code + "9";
            split = code.Split('9');
            for (int i = 0; i < split.Length - 1; i++)
            {
                int t = (Convert.ToInt32(split[i]) - dec);
                // Replace changes every occurrence of the piece followed by '9', not only the
                // current one.
                code= code.Replace(split[i]+"9", t + "9");
            }
            return code;
        }
        /// <summary>
        /// Mirrors decNu but adds dec to each 9-separated number.
        /// </summary>
        private string incNu(string code, int dec)
        {
           string[] split;

           code = code + "9";
            split = code.Split('9');
            for (int i = 0; i < split.Length - 1; i++)
            {
                int t = (Convert.ToInt32(split[i]) + dec);
                code= code.Replace(split[i]+"9", t + "9");
            }
            return code;
        }

        /// <summary>
        /// Without a '9' the text is reversed and '9' appended, so "123" becomes "3219". With a
        /// '9', x is a third of the length above six characters, otherwise half. split[x] must
        /// exist or an index exception is thrown. The result, shortened through Remove, is returned
        /// with "9" and split[x] appended.
        /// </summary>
        private string Reverse(string result, int rand1)
        {
            string[] split = new string[4];
            string str = result;
            string new1 = ""; string new2 = "";
            if (result == "") return "";

            if (result.Contains('9'))
            {
                int x = 0;
                split = result.Split('9');

                if (result.Length > 6)
                    x = result.Length / 3;
                else
                    x = result.Length / 2;

                new2 = split[x];
                new1 = Remove(ref result, x + 1, split.Length - x).ReverseStr();
            }

            else
                result = result.ReverseStr();

            return result  + "9" + new2;
        }
        /// <summary>
        /// Returns the string unchanged while cutting count characters from str1 through ref.
        /// IndexOf finds the first match of that slice, which may lie before start.
        /// </summary>
        private string Remove(ref string str1,int start,int count)
        {
            string str = str1;
            str1 = str1.Remove(str1.IndexOf(str1.Substring(start, count)), count);
            return str;

        }
        #region ChekSum
        private string ChekSum(string str)
        {
            return HexChekSum(intChekSum(str));
        }
        private string HexChekSum(int chekSum)
        {
            // Sums of 256 or more fall back to the checksum of "a", which is 97, or "61" in X2
            // format.
            if (chekSum >= 256)
                return ChekSum("a");
            return chekSum.To<string>("X2");

        }
        private int intChekSum(string str)
        {
            int sum = str.ToCharArray().Sum(p => Convert.ToInt32(p));
            // Only sums above 256 are folded again, on their decimal text; 300 gives "300" and
            // 51+48+48 = 147. A sum of exactly 256 is returned as is.
            return sum>256?intChekSum(sum.To<string>()):sum;
        }
        #endregion ChekSum


        #region Pilet
        private string SpiletStr(string str,int SpiletCount=3)
        {
            // Next(1, 3) yields 1 or 2. Only characters occurring exactly SpiletCount times are
            // kept, written as their decimal codes in first-seen order. For example "1,1,1," gives
            // 49 then 44, which is "4944".
            return new Random().Next(1,3).ToStr(" ") + 
                   new string(str.ToCharArray().GroupBy(p => Convert.ToInt32(p)).Select(grp => new { grp.Key,Value= grp.Count() })
                                 .Where(p=>p.Value==SpiletCount)
                                 .SelectMany(p => p.Key.To<string>()).ToArray());
        }
        private string RemoveSpiletStr(string str)
        {
            // Drops the first character. An empty string throws ArgumentOutOfRangeException.
            return str.Substring(1, str.Length - 1);
        }

        #endregion Pilet
    }
}
