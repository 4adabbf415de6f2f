using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The letter or key a screen's hot key stands under in the key lists.</summary>
    public enum Amin8FormFunctionKeyTypes
    {
        Escape,
        F,
        J,
        S,
    }

    public static class Amin8FormFunctionKeyTypesConstants
    {
        /// <summary>The keys every browse screen offers: search, sort, print and exit.</summary>
        public static readonly Amin8FormFunctionKeyTypes[] BrowsePageHotkeyFuncArray =
        {
            Amin8FormFunctionKeyTypes.F, Amin8FormFunctionKeyTypes.S, Amin8FormFunctionKeyTypes.J, Amin8FormFunctionKeyTypes.Escape,
        };
    }

    /// <summary>A method of a screen named by its name, run on the given object or else on the screen.</summary>
    public class Elsanex_HotKey_Event
    {
        public Elsanex_HotKey_Event(object target, string methodName)
        {
            Target = target;
            MethodName = methodName;
        }

        public object Target { get; private set; }

        public string MethodName { get; private set; }

        public void Run(object screen)
        {
            object target = Target ?? screen;
            MethodInfo method = target.GetType().GetMethod(MethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (method != null)
                method.Invoke(target, null);
        }
    }

    /// <summary>A key of a screen (with Control and Shift as given) and the method it runs.</summary>
    public class Amin8KeyHandler
    {
        public Amin8KeyHandler(string name, Keys key, bool control, bool shift, Amin8FormFunctionKeyTypes type, Elsanex_HotKey_Event hotKeyEvent)
        {
            Name = name;
            Key = key;
            Control = control;
            Shift = shift;
            KeyType = type;
            HotKeyEvent = hotKeyEvent;
        }

        public string Name { get; private set; }
        public Keys Key { get; private set; }
        public bool Control { get; private set; }
        public bool Shift { get; private set; }
        public Amin8FormFunctionKeyTypes KeyType { get; private set; }
        public Elsanex_HotKey_Event HotKeyEvent { get; private set; }

        // accounting: keys a screen defines by the number of the function key
        private static readonly Dictionary<Form, Dictionary<Keys, System.Action>> screenKeys = new Dictionary<Form, Dictionary<Keys, System.Action>>();

        /// <summary>Forgets the keys every screen defined so far.</summary>
        public static void ClearKeys()
        {
            screenKeys.Clear();
        }

        /// <summary>
        /// Binds function key F&lt;number&gt; (with Control when control is true) to the action on the screen; a null
        /// screen is the one whose method the action is.
        /// </summary>
        public static void AddKey(int number, Form screen, System.Action action, bool control)
        {
            screen = screen ?? action.Target as Form;
            if (screen == null)
                return;
            if (!screenKeys.ContainsKey(screen))
                screenKeys[screen] = new Dictionary<Keys, System.Action>();
            screenKeys[screen][(Keys.F1 + number - 1) | (control ? Keys.Control : Keys.None)] = action;
        }

        /// <summary>Runs the action the screen bound to the key; false when it bound none.</summary>
        public static bool Run(Form screen, Keys keyData)
        {
            Dictionary<Keys, System.Action> keys;
            System.Action action;
            if (!screenKeys.TryGetValue(screen, out keys) || !keys.TryGetValue(keyData, out action))
                return false;
            action();
            return true;
        }
    }

    /// <summary>The keys of one screen, by the screen's type name.</summary>
    public class FormHotKeyInfo
    {
        public FormHotKeyInfo(string formName)
        {
            FormName = formName;
            KeyPairList = new List<Amin8KeyHandler>();
        }

        public string FormName { get; private set; }

        public List<Amin8KeyHandler> KeyPairList { get; private set; }

        public Amin8FormFunctionKeyTypes[] BrowsePageHotkeyFuncArray { get; set; }
    }

    /// <summary>The keys of the screens, kept for the program's session under each screen's type name.</summary>
    public static class DefaultFormHotKeys
    {
        private static readonly Dictionary<string, FormHotKeyInfo> forms = new Dictionary<string, FormHotKeyInfo>();

        public static void AddFormHotKeyInfoIfNotExists(string formName, FormHotKeyInfo info)
        {
            lock (forms)
                if (!forms.ContainsKey(formName))
                    forms.Add(formName, info);
        }

        public static FormHotKeyInfo Get(string formName)
        {
            FormHotKeyInfo info;
            lock (forms)
                return forms.TryGetValue(formName, out info) ? info : null;
        }

        /// <summary>The keys live for the session only; nothing is written.</summary>
        public static void Save()
        {
        }
    }
}
