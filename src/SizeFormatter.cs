/*
 * Turns a byte count into a localized size string. It picks the largest unit whose threshold the
 * count exceeds and passes the quotient, as a decimal, to that unit's format resource; zero or
 * unparsable input gives the unknown-size text.
 */
using System;
using TELRAVIK.UpdateWizard.Common;
using System.Windows.Forms;
using Properties = TELRAVIK.UpdateWizard.UpdateView.Properties;

public class SizeFormatter
{
    #region controls

    static public String FormatBytes(ulong bytes)
    {
        // Thresholds are multiples of 1,024,000: 2,048,000 bytes exceeds 1024000 and formats as 2
        // megabytes, while exactly 1,024,000 falls to the kilobyte branch as 1000.
        if (bytes > 1024000000000) // terrabytes
        {
            return String.Format(Properties.Resources.Terabyte, (decimal)bytes / (1024000000000));
        }
        else if (bytes > 1024000000) //gigabytes
        {
            return String.Format(Properties.Resources.Gigabyte, (decimal)bytes / (1024000000));
        }
        else if (bytes > 1024000) //megabytes
        {
            return String.Format(Properties.Resources.Megabyte, (decimal)bytes / (1024000));
        }
        else if (bytes > 0)
        {
            return String.Format(Properties.Resources.Kilobyte, (decimal)bytes / (1024));
        }
        else
        {
            return Properties.Resources.UnknownSize;
        }
    }

    static public String FormatBytes(String bytes)
    {
        try
        {
            // Parse throws on null, non-numeric, negative or out-of-range text; the catch turns
            // all of these into the unknown-size text.
            return FormatBytes(UInt64.Parse(bytes));
        }
        catch
        {
            return Properties.Resources.UnknownSize;
        }
    }

    #endregion
};
