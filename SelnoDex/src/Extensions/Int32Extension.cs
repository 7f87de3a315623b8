/*
 * Spells an int in Chinese numerals by recursion: the leading digit becomes its character, a place
 * unit is picked from the digit count, and the rest of the number is converted the same way.
 */
namespace SelnoDex.Extensions;

public static class Int32Extension
{
    /// <summary>
    /// 转成简体中文
    /// </summary>
    public static string ToChinese(this int number)
    {
        string result;
        //0-9所对应的汉字 
        string strNum = number.ToString();
        // Any first character other than 1–9 falls to the default case and yields 零.
        switch (strNum.Substring(0, 1))
        {
            case "1":
                result = "一";
                break;
            case "2":
                result = "二";
                break;
            case "3":
                result = "三";
                break;
            case "4":
                result = "四";
                break;
            case "5":
                result = "五";
                break;
            case "6":
                result = "六";
                break;
            case "7":
                result = "七";
                break;
            case "8":
                result = "八";
                break;
            case "9":
                result = "九";
                break;
            default:
                result = "零";
                break;
        }
        // Units come only from the string length: 2 or 6 digits add 十, 3 or 7 add 百, 4 add 千, 5
        // add 万. A 6-digit number therefore finishes through its 5-digit rest, so 123456 gives 一十
        // followed by 二万三千四百五十六.
        if (strNum.Length > 1)
        {
            var isTwoDigits = strNum.Length == 2;
            var isSixDigits = strNum.Length == 6;
            var isThreeDigits = strNum.Length == 3;
            var isSevenDigits = strNum.Length == 7;
            var isFourDigits = strNum.Length == 4;
            var isFiveDigits = strNum.Length == 5;
            //十 百 千 万

            if (isTwoDigits || isSixDigits)
            {
                result += "十";
            }
            else if (isThreeDigits || isSevenDigits)
            {
                result += "百";
            }
            else if (isFourDigits)
            {
                result += "千";
            }
            else if (isFiveDigits)
            {
                result += "万";
            }
            // Parsing the remainder as int drops leading zeros, so the recursion works on the
            // shorter number's own length. Skipped places inside the number give one "零".
            var rest = strNum.Substring(1, strNum.Length - 1);
            // For 105 the rest "05" parses to 5, which is shorter than two characters, so one 零 is
            // added and the result is 一百零五.
            var restNum = int.Parse(rest);
            if (restNum != 0 && restNum.ToString().Length < rest.Length)
            {
                result += "零";
            }
            result += restNum.ToChinese();
        }
        return result;
    }
}
