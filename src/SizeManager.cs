/*
 * Turns a byte count into readable text. It picks B, KB, MB or GB by 1024-based thresholds and
 * formats the value with the culture's default "N" number format.
 */
namespace Spracheditor
{
    class SizeManager
    {
        public static string FormatSize(int size)
        {
            float floatsize = size;
            float a;
            string f_size = string.Empty;

            // Negative sizes also land here, since they are below 1024.
            if (floatsize < 1024.00f)
            {
                f_size = string.Format("{0:N} B", floatsize);
            }
            else if (floatsize >= 1024.00f && floatsize < 1048576.00f)
            {
                a = floatsize / 1024;
                f_size = string.Format("{0:N} KB", a);
            }
            else if (floatsize >= 1048576.00f && floatsize < 1073741824.00f)
            {
                // For example, 2,621,440 bytes divides to 2.5 and is shown in MB.
                a = floatsize / 1048576;
                f_size = string.Format("{0:N} MB", a);
            }
            else if (floatsize >= 1073741824.00f)
            {
                a = floatsize / 1073741824;
                f_size = string.Format("{0:N} GB", a);
            }

            return f_size;
        }
    }
}
