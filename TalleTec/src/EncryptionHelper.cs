using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BelvaRix;

namespace TalleTec
{
   /// <summary>
   /// Class encryptionhelper
   /// </summary>
   public class EncryptionHelper
   {
      /// <summary>
      /// Constructor klasse EncryptionHelper.
      /// </summary>
      public EncryptionHelper()
      {
      }

      /// <summary>
      /// Maakt een string met versleutelde data etc.
      /// </summary>
      /// <param name="activatiecode">Klantnummer met volgnummer</param>
      /// <param name="UniekeMachineCode">Unique machine Code.</param>
      /// <returns>Converted string voor webserviceaanroep</returns>
      public static List<string> VersleutelWebserviceParameters(string activatiecode, string UniekeMachineCode)
      {
         // An empty activation code is rejected the same way as null, with ArgumentNullException.
         if (string.IsNullOrEmpty(activatiecode))
            throw new ArgumentNullException("activatiecode");

         List<string> result = null;

         try {
            // Activatiecode wordt versleuteld met de huidige datum en tijd
            string datum = DateTime.Now.ToString();
            // Each value is the passphrase for the next one. The timestamp string encrypts the
            // activation code, and that ciphertext encrypts the machine code, so decrypting has to
            // go in the same order.
            RijndaelEncryptor.PassPhrase = datum;
            string strEncrypAktivatieCode = RijndaelEncryptor.Encrypt(activatiecode);
            RijndaelEncryptor.PassPhrase = strEncrypAktivatieCode;
            string strEncrypMachinecode = RijndaelEncryptor.Encrypt(UniekeMachineCode);

            //Voeg aan lijst toe:
            result = new List<string>(3);
            // The order is datum, encrypted activation code, encrypted machine code, and each
            // entry is the key for the one after it.
            result.Add(datum);
            result.Add(strEncrypAktivatieCode);
            result.Add(strEncrypMachinecode);
         }
         catch (Exception err) {
            // When the policy does not ask for a rethrow, the error is swallowed and the method
            // returns null.
            if (ExceptionPolicy.HandleException(err, "BLL Exception"))
               // Stop de policy alleen als er een rethrow in zit
               throw;
         }

         return result;
      }
   }
}
