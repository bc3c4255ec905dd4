/*
 * Backs the encrypt, decrypt and check calls on Sys. Each encrypt or decrypt method runs its
 * engine call inside AP.UsingAP, passes along the AP that call supplies, and picks the machine or
 * user key. The result comes back into a local through a ref parameter, and a non-zero status
 * throws UnmanagedException inside the lambda.
 */
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  internal class SysMethodsImplementation
    : ISysMethods
  {
    public string EncryptStringByMachine(string input)
    {
      string result = string.Empty; ;
      AP.UsingAP(
      ap =>
      {
        if (Ixritra.Engine.Core.SWIG.ISys.sEncryptString(ap, input, ref result, SYS_ENCRYPTION_KEY.SYS_ENCRYPTION_KEY_MACHINE) != 0)
        {
          throw new UnmanagedException("ISys.sEncryptString");
        }
      });
      // Reached after a zero status; result then holds what the engine wrote through ref, or the
      // empty string set above if nothing was written.
      return result;
    }

    public string DecryptStringByMachine(string input)
    {
      string result = string.Empty; ;
      AP.UsingAP(
      ap =>
      {
        if (Ixritra.Engine.Core.SWIG.ISys.sDecryptString(ap, input, ref result, SYS_ENCRYPTION_KEY.SYS_ENCRYPTION_KEY_MACHINE) != 0)
        {
          throw new UnmanagedException("ISys.sDecryptString");
        }
      });
      return result;
    }

    public string EncryptStringByUser(string input)
    {
      string result = string.Empty; ;
      AP.UsingAP(
      ap =>
      {
        if (Ixritra.Engine.Core.SWIG.ISys.sEncryptString(ap, input, ref result, SYS_ENCRYPTION_KEY.SYS_ENCRYPTION_KEY_USER) != 0)
        {
          throw new UnmanagedException("ISys.sEncryptString");
        }
      });
      return result;
    }

    public string DecryptStringByUser(string input)
    {
      string result = string.Empty; ;
      AP.UsingAP(
      ap =>
      {
        if (Ixritra.Engine.Core.SWIG.ISys.sDecryptString(ap, input, ref result, SYS_ENCRYPTION_KEY.SYS_ENCRYPTION_KEY_USER) != 0)
        {
          throw new UnmanagedException("ISys.sDecryptString");
        }
      });
      return result;
    }

    public bool IsEncryptedString(string value)
    {
      // Unlike the other methods, this check needs no AP and calls the engine directly.
      return Ixritra.Engine.Core.SWIG.ISys.bIsEncryptedString(value);
    }
  }
}
