using System;

public static class BuildInfo
{
    /// <summary>
    /// Build date
    /// </summary>
    public static string BuildDate = "2016/4/26";

    /// <summary>
    /// Build Version
    /// </summary>
    public static string BuildVersion = "22.5.5";


    /// <summary>
    /// Product Code for the MSI x86
    /// </summary>
    public static string ProducCode = "{720B40DA-FF06-445E-AE50-EA2145471210}";
}
