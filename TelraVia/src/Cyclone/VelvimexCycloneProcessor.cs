/*
 * Applies one regex-based or pass-through cyclone step to a single string. A caller sets the
 * operation type, the find and replace patterns and the case flag through the properties, then
 * calls Process once per input. These settings persist between calls. FindReplace and Standardize
 * return the rewritten string and Validate returns a bool. TrimWhiteSpace returns the trimmed
 * string, while the address, duping and no-action types return the input unchanged.
 */
namespace TelraVia.Cyclone
{
   using System;
   using System.Text.RegularExpressions;

   public class VelvimexCycloneProcessor
   {
      #region Private Fields
      private string _findPattern = String.Empty;
      private string _replacePattern = String.Empty;
      private VelvimexCycloneOperationType _operationType = VelvimexCycloneOperationType.None;
      private bool _ignoreCase = false;
	  private bool _ColByCol = false;
      #endregion Private Fields

      #region Public Properties
      public VelvimexCycloneProcessor()
      {
      }

      public string FindPattern
      {
         get { return _findPattern; }
         set { _findPattern = value; }
      }

      public string ReplacePattern
      {
         get { return _replacePattern; }
         set { _replacePattern = value; }
      }

      public bool IgnoreCase
      {
         get { return _ignoreCase; }
         set { _ignoreCase = value; }
      }
	  
      public bool ColByCol
      {
         get { return _ColByCol; }
         set { _ColByCol = value; }
      }

      public VelvimexCycloneOperationType OperationType
      {
         get { return _operationType; }
         set { _operationType = value; }
      }
      #endregion Public Properties

      /// <summary>
      /// Returns object because the result type depends on the operation: a string in most cases, a
      /// bool for Validate, and null for None or any type the switch does not list.
      /// </summary>
      public object Process(string input)
      {
         object output = null;

         switch (_operationType)
         {
            case VelvimexCycloneOperationType.FindReplace:
            
               output = Replace(input);
               break;

            case VelvimexCycloneOperationType.None:
               break;

            case VelvimexCycloneOperationType.Standardize:

               // Standardize runs the same regex replacement as FindReplace, so both depend only
               // on FindPattern, ReplacePattern and IgnoreCase.
               output = Replace(input);
               break;

            case VelvimexCycloneOperationType.TrimWhiteSpace:
               // A null input throws here, whereas the pass-through cases below simply hand the
               // null back.
               output = input.Trim();
               break;

             case VelvimexCycloneOperationType.NoAction:
               output = input;
               break;

            case VelvimexCycloneOperationType.Validate:
               output = IsValid(input);
               break;
            
            case VelvimexCycloneOperationType.Address1:
               output = input;
               break;
            
            case VelvimexCycloneOperationType.Address2:
               output = input;
               break;

            case VelvimexCycloneOperationType.City:
               output = input;
               break;

            case VelvimexCycloneOperationType.State:
               output = input;
               break;

            case VelvimexCycloneOperationType.ZipCode:
               output = input;
               break;


			// Duping Cyclone Actions
			case VelvimexCycloneOperationType.SingleColumnMatch:
               output = input;
               break;

			case VelvimexCycloneOperationType.SingleColumnFuzzy:
               output = input;
               break;

			case VelvimexCycloneOperationType.ConcatenatedMatch:
               output = input;
               break;

			case VelvimexCycloneOperationType.ConcatenatedFuzzy:
               output = input;
               break;
         }

         return output;
      }

      /// <summary>
      /// Each pipe in the find pattern is escaped first, so it matches a literal pipe instead of
      /// acting as alternation. With FindPattern a|b and ReplacePattern x, the input a|b c becomes
      /// x c, while a lone a is left alone. The replace pattern keeps its regex substitution
      /// syntax, such as $1.
      /// </summary>
      private string Replace(string input)
      {
         if (_ignoreCase)
            return Regex.Replace(input, _findPattern.Replace("|", "\\|"), _replacePattern, RegexOptions.IgnoreCase);
         else
            return Regex.Replace(input, _findPattern.Replace("|", "\\|"), _replacePattern);
      }

      /// <summary>
      /// Uses the same pipe escaping as Replace; IsMatch succeeds on a match anywhere unless the
      /// pattern is anchored, so the pattern \d{5} accepts ab12345.
      /// </summary>
      private bool IsValid(string input)
      {
         if (_ignoreCase)
            return Regex.IsMatch(input, _findPattern.Replace("|", "\\|"), RegexOptions.IgnoreCase);
         else
            return Regex.IsMatch(input, _findPattern.Replace("|", "\\|"));
      }
   }
}
