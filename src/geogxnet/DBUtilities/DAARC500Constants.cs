// The DAARC500 import's constant holders, as ImportDAARC500 uses them: the serial data types take
// the values of Ixritra.GXNet's GU_DAARC500_* constants,
// and the GR820 channel choices are the serial types they stand for (CreateGR820Template reads
// the channel choice as a serial type). The radio choices follow the designer's EnumValue1/2.
namespace Ixritra.GX.DBUtilities
{
    internal enum DAARC500SerialType
    {
        DAARC500_SERIAL_NO_DATA = 0,
        DAARC500_SERIAL_GENERIC_DATA = 1,
        DAARC500_SERIAL_RAW_GPS = 2,
        DAARC500_SERIAL_GR820_256_DOWN = 3,
        DAARC500_SERIAL_GR820_256_DOWN_UP = 4,
        DAARC500_SERIAL_GR820_512_DOWN_UP = 5,
        DAARC500_SERIAL_NAV_WITH_LINE = 6,
    }

    internal enum DAARC500GR820Channels
    {
        DAARC500_GR820_CHANNELS_DOWN = DAARC500SerialType.DAARC500_SERIAL_GR820_256_DOWN,
        DAARC500_GR820_CHANNELS_DOWN_UP = DAARC500SerialType.DAARC500_SERIAL_GR820_256_DOWN_UP,
        DAARC500_GR820_CHANNELS_512 = DAARC500SerialType.DAARC500_SERIAL_GR820_512_DOWN_UP,
    }

    /// <summary>Where the import goes: a new database (the first choice) or the current one.</summary>
    internal enum IMPORT_RESULT
    {
        IMPORT_RESULT_APPEND = 0,
        IMPORT_RESULT_NEW = 1,
    }

    /// <summary>The analog record layout: 17 channels (the first choice) or 33.</summary>
    internal enum IMPORT_DAARC500_17_OR_33_channel
    {
        IMPORT_DAARC500_17 = 0,
        IMPORT_DAARC500_33 = 1,
    }
}
