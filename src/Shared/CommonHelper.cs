using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Helpers of the plug-ins: the cipher of exported credentials, the property container of an
    /// object and the update rate, which is stored in milliseconds and shown in the chosen unit.
    /// </summary>
    public class CommonHelper
    {
        private static readonly CommonHelper s_Instance = new CommonHelper();

        /// <summary>
        /// The product's own AES-256 key. Each text gets a fresh IV, written before the cipher
        /// text.
        /// </summary>
        private static readonly byte[] s_Key =
        {
            0x62, 0x1c, 0x4b, 0x36, 0xb3, 0x4c, 0x7f, 0x58, 0xe0, 0xf2, 0x3f, 0x9b, 0x61, 0x28, 0xc5, 0xf7,
            0xe4, 0xd2, 0x69, 0xdd, 0x5f, 0x0e, 0xb8, 0x75, 0x04, 0xb3, 0x05, 0x88, 0x12, 0x43, 0xca, 0xb5
        };

        private const int IvLength = 16;

        private static readonly string[] s_UpdateRateUnits = { "ms", "secs", "mins" };

        /// <summary>
        /// Milliseconds per unit, in the order of s_UpdateRateUnits.
        /// </summary>
        private static readonly long[] s_UnitFactors = { 1, 1000, 60000 };

        private CommonHelper()
        {
        }

        public static CommonHelper SingletonInstance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// The units the update rate can be shown in.
        /// </summary>
        public string[] UpdateRateUnits
        {
            get { return (string[])s_UpdateRateUnits.Clone(); }
        }

        /// <summary>
        /// Encrypts a text (null counts as empty) into Base64 text.
        /// </summary>
        public string EncryptString(string text)
        {
            byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
            using (Aes aes = Aes.Create())
            {
                aes.Key = s_Key;
                aes.GenerateIV();
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    byte[] result = new byte[IvLength + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, result, 0, IvLength);
                    Buffer.BlockCopy(cipher, 0, result, IvLength, cipher.Length);
                    return Convert.ToBase64String(result);
                }
            }
        }

        /// <summary>
        /// Decrypts what EncryptString gave; null or empty text gives the empty string.
        /// </summary>
        /// <exception cref="IdbcsException">The text was not written by EncryptString.</exception>
        public string DecryptString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            try
            {
                byte[] data = Convert.FromBase64String(text);
                byte[] iv = new byte[IvLength];
                Buffer.BlockCopy(data, 0, iv, 0, IvLength);
                using (Aes aes = Aes.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(s_Key, iv))
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, IvLength, data.Length - IvLength));
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is CryptographicException)
            {
                throw new IdbcsException("The encrypted text is not valid.", ex);
            }
        }

        /// <summary>
        /// The property container service of an object, or null.
        /// </summary>
        public IPropertyContainer RetrievePropertyContainer(ICoreObject coreObject)
        {
            IServiceProvider serviceProvider = coreObject as IServiceProvider;
            return serviceProvider != null ? serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer : null;
        }

        /// <summary>
        /// The update rate as shown: the stored milliseconds in the chosen unit.
        /// </summary>
        /// <param name="timeUnitAdapter">Adapter of the unit; empty or unknown means ms.</param>
        /// <param name="updateTimeAdapter">Adapter of the update time in milliseconds.</param>
        /// <param name="rateAdapter">Adapter that shows the rate.</param>
        public object GetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateTimeAdapter, IPropertyAdapter rateAdapter)
        {
            string shown = updateTimeAdapter != null ? Convert.ToString(updateTimeAdapter.PropertyValue, CommonConstants.FormatProviderCultureInfo) : string.Empty;
            decimal milliseconds;
            if (!decimal.TryParse(shown, NumberStyles.Number, CommonConstants.FormatProviderCultureInfo, out milliseconds))
            {
                return shown;
            }
            decimal rate = decimal.Round(milliseconds / UnitFactor(timeUnitAdapter), 3);
            return rate.ToString("0.###", CommonConstants.FormatProviderCultureInfo);
        }

        /// <summary>
        /// Stores a rate given in the chosen unit as milliseconds text. A value that is no number
        /// leaves the update time as it is (ValidateInput refuses it beforehand).
        /// </summary>
        public void SetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateTimeAdapter, object value)
        {
            decimal rate;
            string text = Convert.ToString(value, CommonConstants.FormatProviderCultureInfo);
            if (updateTimeAdapter == null || !decimal.TryParse(text, NumberStyles.Number, CommonConstants.FormatProviderCultureInfo, out rate)
                || Math.Abs(rate) > int.MaxValue)
            {
                return;
            }
            decimal milliseconds = decimal.Round(rate * UnitFactor(timeUnitAdapter), 0);
            updateTimeAdapter.PropertyValue = milliseconds.ToString("0", CommonConstants.FormatProviderCultureInfo);
        }

        /// <summary>
        /// Marks the input invalid unless it is a whole number greater than 0 whose milliseconds
        /// in the chosen unit fit an Int32.
        /// </summary>
        public void ValidateInput(object inputValue, IErrorInfo errorInfo, IPropertyAdapter timeUnitAdapter)
        {
            if (errorInfo == null)
            {
                throw new ArgumentNullException("errorInfo");
            }
            string text = Convert.ToString(inputValue, CommonConstants.FormatProviderCultureInfo);
            long rate;
            bool valid = long.TryParse(text, NumberStyles.Integer, CommonConstants.FormatProviderCultureInfo, out rate)
                && rate > 0
                && rate <= int.MaxValue / UnitFactor(timeUnitAdapter);
            if (valid)
            {
                errorInfo.ErrorState = ErrorState.OK;
            }
            else
            {
                errorInfo.ErrorState = ErrorState.InvalidValue;
                errorInfo.ErrorDescription = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_UpdateRateInvalidResX;
            }
        }

        private static long UnitFactor(IPropertyAdapter timeUnitAdapter)
        {
            string unit = timeUnitAdapter != null ? Convert.ToString(timeUnitAdapter.PropertyValue, CommonConstants.FormatProviderCultureInfo) : null;
            unit = (unit ?? string.Empty).Trim();
            for (int index = 0; index < s_UpdateRateUnits.Length; index++)
            {
                if (string.Equals(s_UpdateRateUnits[index], unit, StringComparison.OrdinalIgnoreCase))
                {
                    return s_UnitFactors[index];
                }
            }
            return 1;
        }
    }
}
