/*
 * Remembers the id of the layout last used for each report tag. The ids are kept as a JSON array
 * of tag and id records in the single LayoutList application setting. Loading deserializes that
 * array and returns the matching id, or 0 when no record matches. Saving updates or appends the
 * record, then writes the serialized array back and saves the setting. Both methods log any
 * exception and carry on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using POS2_5.Properties;
using POS2_5.Utilities;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using Newtonsoft.Json;

namespace POS2_5.Utilities
{
  public class LastLayoutUtility
  {
    public static long LoadLastLayoutId(string reportTag, ILoggingService logger, ExCoreInfo exCoreInfo)
    {
      long result = 0;
      try
      {
        string str = LastLoadedLayout.Default.LayoutList;
        List<LastLayoutJson> layoutRecords = JsonConvert.DeserializeObject<List<LastLayoutJson>>(str);
        // A null deserialization result is replaced so the lookup below runs against an empty
        // list.
        if (layoutRecords == null)
        {
          layoutRecords = new List<LastLayoutJson>();
        }
        // The match uses string Equals, so it is case-sensitive, and the first record with the tag
        // is used.
        LastLayoutJson layoutRecord = layoutRecords.FirstOrDefault(f => f.ReportTag.Equals(reportTag));
        if (layoutRecord != null)
          result = layoutRecord.LayoutId;
      }
      catch (Exception ex)
      {
        logger.LogException(ex, exCoreInfo);
      }
      return result;
    }

    public static void SaveLayoutId(string reportTag, long layoutId, ILoggingService logger, ExCoreInfo exCoreInfo)
    {
      try
      {
        string str = LastLoadedLayout.Default.LayoutList;
        List<LastLayoutJson> layoutRecords = JsonConvert.DeserializeObject<List<LastLayoutJson>>(str);
        if (layoutRecords == null)
        {
          layoutRecords = new List<LastLayoutJson>();
        }
        LastLayoutJson layoutRecord = layoutRecords.FirstOrDefault(f => f.ReportTag.Equals(reportTag));
        if (layoutRecord != null)
        {
          // The existing record is changed in place, so the tag never appears twice after a save.
          layoutRecord.LayoutId = layoutId;
        }
        else
        {
          layoutRecord = new LastLayoutJson();
          layoutRecord.ReportTag = reportTag;
          layoutRecord.LayoutId = layoutId;
          layoutRecords.Add(layoutRecord);
        }
        string json = JsonConvert.SerializeObject(layoutRecords);
        LastLoadedLayout.Default.LayoutList = json;
        // Save persists the setting; without it the new JSON would only live in memory.
        LastLoadedLayout.Default.Save();

      }
      catch (Exception ex)
      {
        logger.LogException(ex, exCoreInfo);
      }
    }
  }
}
