/*
 * Holds the ODBC source name, user name, password and trusted-login flag for a connection, and
 * copies them to and from the two native parameter records. SetDetailsData reads a native pair
 * into the fields, and GetDetailsData writes the fields back, putting the password into unmanaged
 * ANSI memory. The password has no getter, so it leaves this object only through GetDetailsData.
 */
using System;
using System.Runtime.InteropServices;
using Acquire.Direct.AcqDirectDefinitions;

namespace Acquire.Direct.Settings
{
    public interface IConnectionDetails
    {
        string Odbc { get; set; }
        string UserName { get; set; }
        bool IsTrustedConnection { get; set; }
        void SetPassword(string password);
    }

    internal class ConnectionDetails : IConnectionDetails
    {
        #region Members

        private string datasource = null;
        private string username = null;
        /// <summary>
        /// Set only through SetPassword or SetDetailsData and null until then; StringToHGlobalAnsi
        /// turns a null password into a zero pointer, which SetDetailsData in turn reads back as
        /// null.
        /// </summary>
        private string password = null;
        private bool trusted = false;
        #endregion

        #region IConnectionDetails Members

        public string Odbc
        {
            get
            {
                return datasource;
            }
            set
            {
                datasource = value;
            }
        }

        public string UserName
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        public bool IsTrustedConnection
        {
            get
            {
                return trusted;
            }
            set
            {
                trusted = value;
            }
        }

        public void SetPassword(string passwordText)
        {
            password = passwordText;
        }

        #endregion

        #region Internal Methods

        internal void SetDetailsData(AcqParamStruct1 param1, AcqParamStruct2 param2)
        {
            datasource = param1.DataSource;
            username = param1.UserName;
            IntPtr pPassword = param2.PasswordText;
            // PtrToStringAnsi returns null for a zero pointer, so a zero pointer leaves the
            // password unset.
            password = pPassword == IntPtr.Zero ? null : string.Copy(Marshal.PtrToStringAnsi(pPassword));
            // Any native value other than 1 reads as not trusted, while GetDetailsData writes back
            // only 1 or 0.
            trusted = param1.TrustedConnection == 1;
        }

        /// <summary>
        /// Allocates the password with StringToHGlobalAnsi, as ANSI, the form SetDetailsData reads it
        /// back in; the HGlobal memory must be freed with Marshal.FreeHGlobal by whoever owns param2.
        /// </summary>
        internal void GetDetailsData(AcqParamStruct1 param1, AcqParamStruct2 param2)
        {
            param2.PasswordText = Marshal.StringToHGlobalAnsi(password);
            param1.UserName = UserName;
            param1.DataSource = Odbc;
            param1.TrustedConnection = (IsTrustedConnection) ? 1 : 0;
        }
        #endregion
    }
}
