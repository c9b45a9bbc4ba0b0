/*
 * Drives one dialog from the command line through reflection alone. With no arguments it lists the
 * dialog names. Otherwise the first argument picks a dialog, and each later argument is applied in
 * order by Apply, with Print showing the state before the first step and after every step. The
 * first failing argument stops the run with exit code 2, and the using declaration still disposes
 * the dialog. Apply and Print share Plain and ValueOf to decide what counts as a plain value and
 * as an editable value.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Input;

namespace JalnoNor.Example
{
   /// <summary>
   /// The start program: opens one dialog on the stand-in host, applies the arguments in order,
   /// prints the dialog's values and commands after each step, then the host's recorded calls.
   /// </summary>
   public static class Program
   {
      public static int Main(string[] args)
      {
         if (args.Length == 0)
         {
            Console.WriteLine("Dialogs:");
            foreach (string name in Dialogs.Table.Keys)
               Console.WriteLine("  " + name);
            return 0;
         }
         if (!Dialogs.Table.ContainsKey(args[0]))
         {
            Console.WriteLine($"Unknown dialog '{args[0]}'. Known: {string.Join(", ", Dialogs.Table.Keys)}");
            return 2;
         }
         using Dialog dialog = Dialogs.Open(args[0]);
         Print(dialog.ViewModel, "");
         foreach (string arg in args.Skip(1))
         {
            Console.WriteLine($"> {arg}");
            bool applied;
            // The filter catches what Convert and Enum.Parse throw for bad text. A setter invoked
            // through reflection throws TargetInvocationException instead, which is not in the
            // list and ends the program.
            try { applied = Apply(dialog.ViewModel, arg); }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
               Console.WriteLine($"Cannot apply '{arg}': {e.Message}");
               return 2;
            }
            if (!applied)
            {
               // Only the name part is reported: for "Radius=x" it prints "Radius".
               Console.WriteLine($"Unknown value or command '{arg.Split('=')[0]}'. Known:");
               Print(dialog.ViewModel, "");
               return 2;
            }
            Print(dialog.ViewModel, "");
         }
         Console.WriteLine("Host calls: " + string.Join(", ", dialog.HostCalls));
         return 0;
      }

      /// <summary>
      /// Applies `Name=value` (an editable value's Value, or a plain property) or `Command[=arg]`.
      /// A dotted name reaches into a nested view model.
      /// </summary>
      public static bool Apply(object viewModel, string arg)
      {
         // Splits at the first '=', so "Name=a=b" gives path "Name" and text "a=b". Without '='
         // the text is null, which only a command accepts.
         int eq = arg.IndexOf('=');
         string path = eq < 0 ? arg : arg.Substring(0, eq);
         string text = eq < 0 ? null : arg.Substring(eq + 1);
         object owner = viewModel;
         string[] names = path.Split('.');
         // Walks every dotted segment but the last: for "Options.Radius=2.5" owner becomes the
         // Options object and names[^1] is "Radius". A missing segment or a null value on the way
         // leaves owner null, and Apply returns false.
         for (int i = 0; i < names.Length - 1 && owner != null; i++)
            owner = Property(owner, names[i])?.GetValue(owner);
         PropertyInfo property = owner == null ? null : Property(owner, names[^1]);
         if (property == null)
            return false;
         object target = property.GetValue(owner);
         // Commands are tried before the null-text check, so both "Cmd" and "Cmd=x" run; any text
         // after '=' becomes the Execute parameter.
         if (target is ICommand command)
         {
            command.Execute(text);
            return true;
         }
         if (text == null)
            return false;
         // A writable Value on the current object takes precedence over replacing the property
         // itself. For a null target no Value is looked up, so only a writable plain property can
         // be set.
         PropertyInfo value = target == null ? null : ValueOf(target.GetType());
         if (value != null && value.CanWrite)
            value.SetValue(target, Convert(text, value.PropertyType));
         else if (property.CanWrite && Plain(property.PropertyType))
            property.SetValue(owner, Convert(text, property.PropertyType));
         else
            return false;
         return true;
      }

      /// <summary>
      /// GetProperties can list a property redeclared with new alongside the base one. The one
      /// declared on the runtime type wins; otherwise the first listed is used. Indexers are
      /// excluded because they need arguments.
      /// </summary>
      static PropertyInfo Property(object owner, string name) =>
         owner.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.Name == name && p.GetIndexParameters().Length == 0)
            .OrderBy(p => p.DeclaringType == owner.GetType() ? 0 : 1).FirstOrDefault();

      /// <summary>
      /// FirstOrDefault avoids the AmbiguousMatchException that GetProperty would raise when
      /// several Value properties are visible.
      /// </summary>
      static PropertyInfo ValueOf(Type type) =>
         type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.Name == "Value" && p.GetIndexParameters().Length == 0);

      /// <summary>
      /// Nullable types are not plain, so a nullable value can only be set through an editable
      /// value's Value.
      /// </summary>
      static bool Plain(Type type) => type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);

      /// <summary>
      /// Enum.Parse matches names case-sensitively and also accepts numeric text. Other types go
      /// through ChangeType with the current culture after unwrapping Nullable: "5" for an int?
      /// gives 5, while empty text throws FormatException.
      /// </summary>
      static object Convert(string text, Type type) =>
         type.IsEnum ? Enum.Parse(type, text) : System.Convert.ChangeType(text, Nullable.GetUnderlyingType(type) ?? type);

      /// <summary>
      /// Prints each command, editable value, plain value and collection of the view model, and
      /// those of its nested view models under their dotted names.
      /// </summary>
      public static void Print(object viewModel, string prefix)
      {
         foreach (PropertyInfo property in viewModel.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                     .Where(p => p.GetIndexParameters().Length == 0).GroupBy(p => p.Name).Select(g => g.First()).OrderBy(p => p.Name))
         {
            Type type = property.PropertyType;
            bool nested = type.IsClass && type.Namespace != null && (type.Namespace.StartsWith("JalnoNor") || type.Namespace.StartsWith("ManagedUI"));
            if (!(typeof(ICommand).IsAssignableFrom(type) || Plain(type) || ValueOf(type) != null || typeof(IEnumerable).IsAssignableFrom(type) || nested))
               continue;
            object value;
            try { value = property.GetValue(viewModel); }
            catch (TargetInvocationException) { continue; }
            // Objects found under a prefix with three dots, such as "A.B.C.", are not expanded
            // further.
            if (value != null && nested && ValueOf(type) == null && !(value is IEnumerable) && prefix.Count(c => c == '.') < 3)
            {
               Print(value, prefix + property.Name + ".");
               continue;
            }
            // string is matched before IEnumerable because a string is also an enumerable of
            // characters and would otherwise print as a count. A null Value prints as empty.
            string shown = value switch
            {
               null => "(unset)",
               ICommand => "command",
               string s => s,
               IEnumerable items => $"[{items.Cast<object>().Count()} items]",
               _ when Plain(type) => value.ToString(),
               _ => "" + ValueOf(value.GetType()).GetValue(value),
            };
            Console.WriteLine($"{prefix}{property.Name} = {shown}");
         }
      }
   }
}
