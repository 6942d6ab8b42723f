using System;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Collections.Generic;

namespace BelvaRix
{
    /// <summary>
    /// Algemene helpmethoden mbt de encryptie
    /// </summary>
    public class EncryptionHelper
    {
        #region Methods

        /// <summary>
        /// Methode mbt de assistentie bij het versleutelen/decoderen van de 
        /// meegegeven parameters naar de webservice; conform de methodiek:
        /// om de resulterende parameters uit te vragen in dotnet7 is er additioneel bibliotheekmateriaal nodig
        /// </summary>
        /// <param name="activatiecode">bijbehorende activatiecode</param>
        /// <param name="UniekeMachineCode">machinecode van to updaten pc</param>
        /// <returns>zijn de resulterende parameters die richting webservice gestuurd kunnen worden</returns>
        public static List<string> VersleutelWebserviceParameters(string activatiecode, string UniekeMachineCode)
        {
            //geen lege parameters aceptabel voor deze methode
            if (string.IsNullOrEmpty(activatiecode))
            {
                // An empty string is rejected here too, with ArgumentNullException rather than
                // ArgumentException.
                throw new ArgumentNullException("activatiecode");
            }
            List<string> retVal = null;
            try
            {
                //de huidige tijd dient als passphrase voor de eerste encryptie
                string PassPhrase = DateTime.Now.ToString();
                // PassPhrase is static state on RijndaelEncryptor, so each Encrypt call uses
                // whatever was last assigned. The assignments must stay in this order.
                RijndaelEncryptor.PassPhrase = PassPhrase;

                //eigenlijke encryptie van de activatiecode
                string activatiecodeEnc = RijndaelEncryptor.Encrypt(activatiecode);

                //eigenlijke encryptie van de UniekeMachineCode
                //de versleutelde activatiecode wordt nu als sleutel (passphrase) gebruikt
                RijndaelEncryptor.PassPhrase = activatiecodeEnc;
                // The key for this value is activatiecodeEnc, so decoding it needs the encrypted
                // activation code first.
                string UniekeMachineCodeEnc = RijndaelEncryptor.Encrypt(UniekeMachineCode);

                //aanmaken en vullen van de teruggeefwaarde
                retVal = new List<string>(3);
                // The list order is the contract: 0 is the passphrase, 1 the encrypted activation
                // code, 2 the encrypted machine code.
                retVal.Add(PassPhrase); //verstrekken mbv een generieke method
                retVal.Add(activatiecodeEnc); //verstrekken mbv een RegSrv.Upd interface met getter en setter
                retVal.Add(UniekeMachineCodeEnc); //verstrekken mbv een RegSrv.Upd interface met getter en setter
            }
            catch (Exception ex)
            {
                // If the "BLL Exception" policy does not ask for a rethrow, the exception is
                // swallowed and null is returned.
                if (ExceptionPolicy.HandleException(ex, "BLL Exception"))
                {
                    throw;
                }

            }
            return retVal;
        }

        #endregion
    } 
}
