/*
 * Describes hot keys and looks up their numeric identifiers. Each HotKeyCodon takes a fresh
 * identifier from a static counter when it is constructed. HotKeyAndIdMapping copies that
 * identifier, key and modifiers. HotKeyAndIdMappingCollection returns the identifier of a stored
 * mapping whose key and modifiers match a given one.
 */
using System.Windows.Input;

namespace Melverix.Linkup.Client.Core
{
    public class HotKeyCodon
    {
        /// <summary>
        /// Incremented before each use, so the first codon gets 101 and the next gets 102.
        /// </summary>
        static int _idAllocator = 100;
        private static int GetNewId()
        {
            _idAllocator++;
            return _idAllocator;
        }
        public int Identifier { get; private set; } = -1;

        public HotKeyCodon()
        {
            Identifier = GetNewId();
        }

        public ModifierKeys ModifierKeys { get; set; }
        public Key Key { get; set; }
        public HotKeyMode Mode { get; set; } = HotKeyMode.Application;

        public System.Action Action { get; set; }
    }

    public class HotKeyAndIdMapping
    {
        public int Identifier { get; private set; } = -1;
        public ModifierKeys ModifierKeys { get; set; }
        public Key Key { get; set; }

        public HotKeyAndIdMapping(HotKeyCodon hotKeyCodon)
        {
            Identifier = hotKeyCodon.Identifier;
            ModifierKeys = hotKeyCodon.ModifierKeys;
            Key = hotKeyCodon.Key;
        }
        public override bool Equals(object obj)
        {
            if (obj is HotKeyAndIdMapping == false)
                return false;
            var target = obj as HotKeyAndIdMapping;
            // Equality compares only the key and modifier names joined as text, e.g. Key.S with
            // Control gives "SControl"; the identifier is ignored.
            if ((this.Key.ToString() + this.ModifierKeys.ToString()) == (target.Key.ToString() + target.ModifierKeys.ToString()))
                return true;
            return false;
        }

        public override int GetHashCode()
        {
           return base.GetHashCode();
        }
    }

    public class HotKeyAndIdMappingCollection : System.Collections.Generic.List<HotKeyAndIdMapping>
    {
        public int GetHotKeyIndentifier(HotKeyAndIdMapping hotKeyMapping)
        {
            // Linear scan in which the first equal entry wins; -1 comes back when none matches.
            foreach (var item in this)
            {
                if (item.Equals(hotKeyMapping))
                    return item.Identifier;
            }
            return -1;
        }
    }
}
