/*
 * Wraps Convert so that bad input returns a default instead of throwing: numbers become zero,
 * dates become DateTime.MinValue, and Y/N strings map to and from bool. A failed conversion looks
 * the same as a real zero.
 */
using System;
using System.Web;


public static class SYSConvert
{
    public static double ToDouble(object num)
    {
        try
        {
            return Convert.ToDouble(num);
        }
        catch (Exception)
        {
            return 0.0;
        }
    }
    public static short ToInt16(object num)
    {
        try
        {
            // Math.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4; a value
            // outside Int16, such as 40000, overflows and returns 0.
            double number = Math.Round(Convert.ToDouble(num));
            return Convert.ToInt16(number);
        }
        catch (Exception)
        {
            return 0;
        }
    }
    public static int ToInt32(object num)
    {
        try
        {
            double number = Math.Round(Convert.ToDouble(num));
            return Convert.ToInt32(number);
        }
        catch (Exception)
        {
            return 0;
        }
    }
    public static long ToInt64(object num)
    {
        try
        {
            double number = Math.Round(Convert.ToDouble(num));
            return Convert.ToInt64(number);
        }
        catch (Exception)
        {
            return 0;
        }
    }
    public static DateTime ToDateTime(string date, string culture)
    {
        // The culture is built outside the try, so an unknown culture name throws to the caller;
        // only the parse falls back to MinValue.
        System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(culture);

        DateTime cc;
        try
        {
            cc = Convert.ToDateTime(date, ci);
        }
        catch (Exception)
        {
            cc =  DateTime.MinValue;
        }

        return cc;
    }
    /// <summary>
    /// Only "Y" or "y" gives true; "yes", "N" or an empty string gives false, and null throws.
    /// </summary>
    public static bool ToBoolean(string Y_N)
    {
        //COMMON function to convert string Y/N or y/n into true or false; 
        if (Y_N.ToUpper().CompareTo("Y") == 0)
            return true;
        else
            return false;

    }
    public static string ToY_N(bool flag)
    {
        if (flag == true)
            return "Y";
        else
            return "N";
    }
}
