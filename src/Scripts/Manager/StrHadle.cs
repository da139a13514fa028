/*
 * Hashes the UTF-8 bytes of a string with the caller's MD5 instance and writes each of the 16
 * bytes as two lowercase hex digits.
 */
using System.Security.Cryptography;
using System.Text;

public static class StrHadle
{
    /* 32 位小写十六进制的 md5 */
    public static string GetMD5Hash(MD5 md5Hash, string input)
    {
        byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < data.Length; i++)
        {
            sb.Append(data[i].ToString("x2"));
        }
        return sb.ToString();
    }
}
