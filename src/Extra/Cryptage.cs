using System.Collections;
using System.Text;

namespace TalsaVo.Src.Extra
{
    /// <summary>
    /// A password is encoded by XOR with keyCrypt, repeated over its length, and then by rotating
    /// the whole bit sequence 23 places. decrypt undoes the same steps in reverse order.
    /// </summary>
    public class Cryptage
    {
        /*--------------------- CRYPT/DECRYPT ---------------------*/
        private const string keyCrypt = "KEY_PLACEHOLDER";

        /*
        * décale le tableau vers la gauche (avance les bits)
        */
        private static void decalLeft(BitArray tab, int decal)
        {
            // This is a rotation, not a shift: bit 0 moves to the end each step, so no bit is
            // lost. The cost is decal × Length. On a 2-byte array (16 bits), 23 steps equal 7.
            for (int i = 0; i < decal; ++i)
            {
                bool tmp = tab.Get(0);
                for (int j = 0; j < (tab.Length - 1); ++j)
                {
                    tab.Set(j, tab.Get(j + 1));
                }
                tab.Set(tab.Length - 1, tmp);
            }
        }

        /*
         * décale le tableau vers la droite (recule les bits)
         */
        private static void decalRight(BitArray tab, int decal)
        {
            for (int i = 0; i < decal; ++i)
            {
                bool tmp = tab.Get(tab.Length - 1);
                for (int j = tab.Length - 1; j > 0; --j)
                {
                    tab.Set(j, tab.Get(j - 1));
                }
                tab.Set(0, tmp);
            }
        }

        /*
         * converti un bitarray en Tableau d'octet
         */
        private static byte[] bitArrayToByteArray(BitArray tab)
        {
            // Count is always a multiple of 8 because the array is built from bytes, so the
            // division drops nothing.
            byte[] b = new byte[tab.Count / 8];
            tab.CopyTo(b,0);
            return b;
        }

        /*
         * crypter un mot de passe en XOR avec la clé puis décalage des bits 
         */
        public static byte[] crypt(string txt)
        {
            // An empty string gives null, not an empty array. decrypt maps null or empty back to
            // "".
            if (txt.Length > 0)
            {
                byte[] byte_password = Encoding.UTF8.GetBytes(txt);
                byte[] byte_keyCrypt = Encoding.UTF8.GetBytes(keyCrypt);

                //on fait le XOR entre les mots de passe
                for (int i = 0; i < byte_password.Length; ++i)
                {
                    // Byte i uses key byte i mod key length. With a 4-byte key, byte 5 uses key
                    // byte 1.
                    byte_password[i] = (byte)(byte_password[i] ^ byte_keyCrypt[i % byte_keyCrypt.Length]);
                }

                //on décale de 23 positions vers la gauche
                BitArray bit_password = new BitArray(byte_password);
                decalLeft(bit_password, 23);
                byte_password = bitArrayToByteArray(bit_password);
                return byte_password;
            }
            return null;
        }

        /*
         * decrypter un mot de passe : décalage des bits puis XOR avec la clé
         */
        public static string decrypt(byte[] txt)
        {
            if (txt!=null && txt.Length > 0)
            {
                //on décale les bits de 23 positions vers la droite
                byte[] byte_password = txt;
                byte[] byte_keyCrypt = Encoding.UTF8.GetBytes(keyCrypt);
                BitArray bit_password = new BitArray(byte_password);
                // Rotating right by the same 23 cancels crypt's left rotation. It must come before
                // the XOR, the reverse of crypt's order.
                decalRight(bit_password, 23);
                byte_password = bitArrayToByteArray(bit_password);

                //on fait le XOR entre les mots de passe.
                for (int i = 0; i < byte_password.Length; ++i)
                {
                    byte_password[i] = (byte)(byte_password[i] ^ byte_keyCrypt[i % byte_keyCrypt.Length]);
                }

                // UTF-8 decoding mirrors the UTF-8 encoding in crypt. Bytes made any other way may
                // not round-trip.
                return Encoding.UTF8.GetString(byte_password);
            }
            return "";
        }

        /// <summary>
        /// This takes a string rather than bytes and uses Encoding.Default (the system code page)
        /// for input, key and output. For non-ASCII text it gives different results from decrypt.
        /// </summary>
        public static string decrypt_old(string txt)
        {
            if (txt.Length > 0)
            {
                //on décale les bits de 23 positions vers la droite
                byte[] byte_password = Encoding.Default.GetBytes(txt);
                byte[] byte_keyCrypt = Encoding.Default.GetBytes(keyCrypt);
                BitArray bit_password = new BitArray(byte_password);
                decalRight(bit_password, 23);
                byte_password = bitArrayToByteArray(bit_password);

                //on fait le XOR entre les mots de passe.
                for (int i = 0; i < byte_password.Length; ++i)
                {
                    byte_password[i] = (byte)(byte_password[i] ^ byte_keyCrypt[i % byte_keyCrypt.Length]);
                }

                return Encoding.Default.GetString(byte_password);
            }
            return "";
        }


    }
}
