/*
 * Decodes one 32-bit configuration register value into numeric fields and display strings for two
 * device families, 7150 and 7154. The raw value is stored once through
 * Configuration1RegisterValue, and every other property is a read-only view of it. Each view
 * shifts the value right by a static shift count and masks it with a static 2-, 3- or 4-bit mask,
 * or it tests a single-bit mask, and a paired String property maps the number to text. Both
 * families read the same stored bits with different layouts, so nothing here chooses a family: the
 * caller reads the properties that fit its device.
 */
namespace SASProducts
{
  public class Configuration1RegisterData
  {
    /// <summary>
    /// The only instance state; nothing is cached, so setting it changes every decoded property on
    /// its next read.
    /// </summary>
    private uint _Configuration1RegisterValue;
    public uint Configuration1RegisterValue
    { 
      get { return _Configuration1RegisterValue; }
      set { _Configuration1RegisterValue = value; }
    }
    public string Configuration1RegisterValueString
    {
      // "X8" gives eight uppercase hex digits padded with leading zeros, for example 0x800 becomes
      // "00000800".
      get { return _Configuration1RegisterValue.ToString("X8"); }
    }
    public uint Family7150OobDetectThreshold
    {
      // Bits 0-2, so the result is always 0-7; for example a value ending in 0x5 yields 5 and
      // reads "113-119 mV".
      get { return (_Configuration1RegisterValue >> shift7150OobDetectThreshold) & mask3Bits; }
    }
    public string Family7150OobDetectThresholdString
    {
      get
      {
        switch (Family7150OobDetectThreshold)
        {
          case 0x4: return "79-84 mV";
          case 0x5: return "113-119 mV";
          case 0x6: return "152-159 mV";
          case 0x7: return "182-192 mV";
          // Raw values 0 through 3 all land here and share one text.
          default: return  "28-34 mV";
        }
      }
    }
    /// <summary>
    /// Masks and shifts are public static and writable, so changing one alters decoding for every
    /// instance at once.
    /// </summary>
    public static uint mask2Bits = 0x3;
    public static uint mask3Bits = 0x7;
    public static uint mask4Bits = 0xF;
    
    public static int shift7150OobDetectThreshold = 0;
    public uint Family7150EqualizationLevel
    {
      get { return (_Configuration1RegisterValue >> shift7150EqualizationLevel) & mask3Bits; }
    }
    public static int shift7150EqualizationLevel = 4;
    public string Family7150EqualizationLevelString
    {
      get 
      {
        // Zero reads "Off"; 1 through 7 print as a plain decimal digit.
        if (Family7150EqualizationLevel == 0)
          return "Off";
        return Family7150EqualizationLevel.ToString(); 
      }
    }
    public uint Family7150SataTxDriveLevel
    {
      // Bits 8-10; the SATA de-emphasis flag at bit 11 sits just above this field, so the two
      // never overlap.
      get { return (_Configuration1RegisterValue >> shift7150SataDriveLevel) & mask3Bits; }
    }
    public static int shift7150SataDriveLevel = 8;
    public string Family7150SataTxDriveLevelString
    {
      get
      {
        // Codes come in pairs that share a level, so 3 and 4 both read "620mV", and 0 falls to the
        // default "420mV".
        switch (Family7150SataTxDriveLevel)
        {
          case 0x1: return "500mV";
          case 0x2: return "500mV";
          case 0x3: return "620mV";
          case 0x4: return "620mV";
          case 0x5: return "740mV";
          case 0x6: return "740mV";
          case 0x7: return "920mV";
          default: return "420mV";
        }
      }
    }
    public uint Family7150SasTxDriveLevel
    {
      // Bits 12-14. Tracing 0xB000: shifting gives 0xB, masking gives 3, which reads "620mV", and
      // bit 15 is also set, so Family7150SasDeEmphasisEnabled is true.
      get { return (_Configuration1RegisterValue >> shift7150SasDriveLevel) & mask3Bits; }
    }
    public static int shift7150SasDriveLevel = 12;
    public string Family7150SasTxDriveLevelString
    {
      get
      {
        switch (Family7150SasTxDriveLevel)
        {
          case 0x1: return "500mV";
          case 0x2: return "500mV";
          case 0x3: return "620mV";
          case 0x4: return "620mV";
          case 0x5: return "740mV";
          case 0x6: return "740mV";
          case 0x7: return "920mV";
          default: return "420mV";
        }
      }
    }
    public static uint mask7150SataDeEmphasisEnabled = 0x800;
    public bool Family7150SataDeEmphasisEnabled
    {
      // True exactly when bit 11 is set, whatever the other bits hold.
      get { return (_Configuration1RegisterValue & mask7150SataDeEmphasisEnabled) == mask7150SataDeEmphasisEnabled; }
    }
    public string Family7150SataDeEmphasisEnabledString
    {
      get { return Family7150SataDeEmphasisEnabled.ToString(); }
    }
    public static uint mask7150SasDeEmphasisEnabled = 0x8000;
    public bool Family7150SasDeEmphasisEnabled
    {
      get { return (_Configuration1RegisterValue & mask7150SasDeEmphasisEnabled) == mask7150SasDeEmphasisEnabled; }
    }
    public string Family7150SasDeEmphasisEnabledString
    {
      get { return Family7150SasDeEmphasisEnabled.ToString(); }
    }
    public static int shift7150SataPreEmphasis = 16;
    public uint Family7150SataPreEmphasisSelect
    {
      // Bits 16-18; only codes 4-7, which have the field's top bit set, name a level L1-L4, and
      // 0-3 all read "Off".
      get { return (_Configuration1RegisterValue >> shift7150SataPreEmphasis) & mask3Bits; }
    }
    public string Family7150SataPreEmphasisSelectString
    {
      get
      {
        switch (Family7150SataPreEmphasisSelect)
        {
          case 0x4: return "L1";
          case 0x5: return "L2";
          case 0x6: return "L3";
          case 0x7: return "L4";
          default: return "Off";
        }
      }
    }
    public static int shift7150SasPreEmphasis = 20;
    public uint Family7150SasPreEmphasisSelect
    {
      // Bits 20-22, decoded with the same table as the SATA field.
      get { return (_Configuration1RegisterValue >> shift7150SasPreEmphasis) & mask3Bits; }
    }
    public string Family7150SasPreEmphasisSelectString
    {
      get
      {
        switch (Family7150SasPreEmphasisSelect)
        {
          case 0x4: return "L1";
          case 0x5: return "L2";
          case 0x6: return "L3";
          case 0x7: return "L4";
          default: return "Off";
        }
      }
    }

    public static uint mask7154FourTxDriveLevelEnabled = 0x80000000;
    
    public static int shift7154OobDetectThreshold = 0;
    public uint Family7154OobDetectThreshold
    {
      // Only bits 0-1 are read here, so bit 2, which the 7150 threshold includes, is ignored. For
      // example, low bits 0x6 give 2 here ("80 mV") but 6 for 7150 ("152-159 mV").
      get { return (_Configuration1RegisterValue >> shift7154OobDetectThreshold) & mask2Bits; }
    }
    public string Family7154OobDetectThresholdString
    {
      get
      {
        switch (Family7154OobDetectThreshold)
        {
          case 0x0: return "45 mV";
          case 0x1: return "67 mV";
          case 0x2: return "80 mV";
          case 0x3: return "100 mV";
          default: return  "67 mV";
        }
      }
    }
    public static int shift7154EqualizationLevel = 4;
    public uint Family7154EqualizationLevel
    {
      get { return (_Configuration1RegisterValue >> shift7154EqualizationLevel) & mask3Bits; }
    }
    public string Family7154EqualizationLevelString
    {
      get 
      {
        // Only the ends of the 0-7 range get labels; values 1-6 print as digits.
        if (Family7154EqualizationLevel == 0)
          return "0 - Min";
        if (Family7154EqualizationLevel == 7)
          return "7 - Max";
        return Family7154EqualizationLevel.ToString(); 
      }
    }
    public static int shift7154SataDriveLevel1 = 8;
    public uint Family7154SataTxDriveLevel1
    {
      // The 7154 layout splits bits 8-11 into two 2-bit levels at 8-9 and 10-11, and bit 11 is the
      // same bit Family7150SataDeEmphasisEnabled tests. For example, bits 8-11 equal to 0x9 give
      // level 1 a code of 1 ("840-1028 mV") and level 2 a code of 2 ("1140-1438 mV").
      get { return (_Configuration1RegisterValue >> shift7154SataDriveLevel1) & mask2Bits; }
    }
    public string Family7154SataTxDriveLevel1String
    {
      get
      {
        switch (Family7154SataTxDriveLevel1)
        {
          case 0x0: return "500-600 mV";
          case 0x1: return "840-1028 mV";
          case 0x2: return "1140-1438 mV";
          // Code 3 is labelled rather than mapped to a voltage; the same applies in the other
          // three drive-level tables.
          case 0x3: return "Reserved";
          default: return "1140-1438 mV";
        }
      }
    }
    public static int shift7154SataDriveLevel2 = 10;
    public uint Family7154SataTxDriveLevel2
    {
      get { return (_Configuration1RegisterValue >> shift7154SataDriveLevel2) & mask2Bits; }
    }
    public string Family7154SataTxDriveLevel2String
    {
      get
      {
        switch (Family7154SataTxDriveLevel2)
        {
          case 0x0: return "500-600 mV";
          case 0x1: return "840-1028 mV";
          case 0x2: return "1140-1438 mV";
          case 0x3: return "Reserved";
          default: return "1140-1438 mV";
        }
      }
    }
    public static int shift7154SasDriveLevel1 = 12;
    public uint Family7154SasTxDriveLevel1
    {
      // Bits 12-15 split the same way, at 12-13 for level 1 and 14-15 for level 2.
      get { return (_Configuration1RegisterValue >> shift7154SasDriveLevel1) & mask2Bits; }
    }
    public string Family7154SasTxDriveLevel1String
    {
      get
      {
        switch (Family7154SasTxDriveLevel1)
        {
          case 0x0: return "500-600 mV";
          case 0x1: return "840-1028 mV";
          case 0x2: return "1140-1438 mV";
          case 0x3: return "Reserved";
          default: return "1140-1438 mV";
        }
      }
    }
    public static int shift7154SasDriveLevel2 = 14;
    public uint Family7154SasTxDriveLevel2
    {
      get { return (_Configuration1RegisterValue >> shift7154SasDriveLevel2) & mask2Bits; }
    }
    public string Family7154SasTxDriveLevel2String
    {
      get
      {
        switch (Family7154SasTxDriveLevel2)
        {
          case 0x0: return "500-600 mV";
          case 0x1: return "840-1028 mV";
          case 0x2: return "1140-1438 mV";
          case 0x3: return "Reserved";
          default: return "1140-1438 mV";
        }
      }
    }

    public static int shift7154SataDeEmphasisSelect = 16;
    public uint Family7154SataDeEmphasisSelect
    {
      // Reads the full nibble at bits 16-19, which covers the 7150 SATA pre-emphasis bits 16-18
      // plus bit 19.
      get { return (_Configuration1RegisterValue >> shift7154SataDeEmphasisSelect) & mask4Bits; }
    }
    public string Family7154SataDeEmphasisSelectString
    {
      get
      {
        switch (Family7154SataDeEmphasisSelect)
        {
          // Bit 3 of the nibble selects a second set of ratios: 0x0-0x7 and 0x8-0xF follow the
          // same pattern of off, four ratios, two disabled codes and one reserved code, with finer
          // ratios in the upper half.
          case 0x0: return "1:1 (Off)";
          case 0x1: return "1:0.88";
          case 0x2: return "1:0.75";
          case 0x3: return "1:0.62";
          case 0x4: return "1:0.50";
          case 0x5: return "Disabled";
          case 0x6: return "Disabled";
          case 0x7: return "Reserved";
          case 0x8: return "1:1 (Off)";
          // For example, register value 0x00390000 gives a SATA nibble of 9, which reads "1:0.94",
          // and a SAS nibble of 3, which reads "1:0.62".
          case 0x9: return "1:0.94";
          case 0xA: return "1:0.81";
          case 0xB: return "1:0.68";
          case 0xC: return "1:0.55";
          case 0xD: return "Disabled";
          case 0xE: return "Disabled";
          case 0xF: return "Reserved";
          default: return "1:1.00 (Off)";
        }
      }
    }
    public static int shift7154SasDeEmphasisSelect = 20;
    public uint Family7154SasDeEmphasisSelect
    {
      // Bits 20-23, decoded with the same sixteen-entry table as the SATA field.
      get { return (_Configuration1RegisterValue >> shift7154SasDeEmphasisSelect) & mask4Bits; }
    }
    public string Family7154SasDeEmphasisSelectString
    {
      get
      {
        switch (Family7154SasDeEmphasisSelect)
        {
          case 0x0: return "1:1 (Off)";
          case 0x1: return "1:0.88";
          case 0x2: return "1:0.75";
          case 0x3: return "1:0.62";
          case 0x4: return "1:0.50";
          case 0x5: return "Disabled";
          case 0x6: return "Disabled";
          case 0x7: return "Reserved";
          case 0x8: return "1:1 (Off)";
          case 0x9: return "1:0.94";
          case 0xA: return "1:0.81";
          case 0xB: return "1:0.68";
          case 0xC: return "1:0.55";
          case 0xD: return "Disabled";
          case 0xE: return "Disabled";
          case 0xF: return "Reserved";
          default: return "1:1.00 (Off)";
        }
      }
    }
  }
}
