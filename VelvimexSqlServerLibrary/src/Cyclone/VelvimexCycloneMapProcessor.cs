/*
 * Text helpers and a scalar query runner for the map processor. Two methods turn labels into
 * underscore-separated identifiers, one runs SQL and reports through the processor's action and
 * error events, and one tests whether a value converts to an integer.
 */
using System;
using System.Data;
using System.Data.Common;

using TelraVia;
using TelraVia.Base;


namespace TelraVia.Cyclone
{
 internal partial class VelvimexCycloneMapProcessor : IVelvimexCycloneMapProcessor
 {
   public string RepSpaceChar(string strGet)
   {
     if(strGet.Length>0)
     {
       // For example, "Net Sales" becomes "Net_Sales", while an empty string is returned
       // unchanged.
       strGet=strGet.Replace(" ","_");
       return strGet;
     }
     else
     {
       return strGet;
     }

   }
   public string RepSpaceCharParameter(string strGet)
   {
    System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^A-Za-z0-9_ ]");
     if(strGet.Length>0)
     {
       strGet=strGet.Replace(" ","_");
        if (rgx.IsMatch(strGet))
        {
            // Spaces are already underscores at this point, so "Net Sales (%)" becomes
            // "Net_Sales_(%)" and then "Net_Sales_".
            strGet = rgx.Replace(strGet, "");
        }
       return strGet;
     }
     else
     {
       return strGet;
     }
   
   }
   private object GetValue(DbConnection connection,string sqlStatement)
   {
     object returnValue=0;
     DbCommand command =connection.CreateCommand();
     command.CommandType=CommandType.Text;
     command.CommandText=sqlStatement;
     command.CommandTimeout = 0;
     OnActionBegin(new VelvimexActionBeginEventArgs("GetBooleanValue:" + sqlStatement));
     try
     {
       returnValue=command.ExecuteScalar();
       // When there is no row, the result is null and is reported as 1. A database NULL arrives as
       // DBNull and is returned as it is, and any exception yields 0.
       if (returnValue == null)
        {
            returnValue = 1;
        }
     }
     catch(Exception ex)
     {
       OnError(new VelvimexErrorEventArgs(ex.ToString()));
       returnValue=0;
     }
     
     OnActionInfo(new VelvimexActionInfoEventArgs("Result:" + returnValue.ToString()));
     OnActionEnd(new VelvimexActionEndEventArgs("GetValue"));

     return returnValue;
   }
   private bool IsNumeric(object value)
   {
      bool isNumeric = false;
      try
      {
        // Any conversion failure means false, but a null value converts to 0 and so counts as
        // numeric.
        int i= Convert.ToInt32(value);
        isNumeric = true;
      }
      catch
      {
      }
     
      return isNumeric;
   }
 }
}
