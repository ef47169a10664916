/*
 * Holds the settings of one animation step and converts them to and from a comma-separated string
 * of up to ten positional fields. The string constructor passes that text to Parse, which reads
 * each field with the safe-parse helpers, so a blank or unreadable field keeps its default.
 * ToString writes the fields back in the same order. Flags are written as "1" or left blank, and
 * they read back as true only for 1. Each zoom speed is written only while its flag is on, so a
 * blank speed reads back as its default of 300.
 */
using System.Globalization;

namespace Spotter
{
    internal class AnimationStep
    {
        private string _labelName = string.Empty;
        private float _period = 2.0f;
        private int _direction;
        private bool _disableImageDrag;
        private bool _zoomoutOnStart;
        private int _zoomoutSpeed = 300;
        private string _keyHotspot = string.Empty;
        private bool _activateKeyHotspot;
        private int _keyHotspotDelay;
        private bool _zoomToKeyHotspot;
        private int _hotspotZoominSpeed = 300;

        public AnimationStep()
        {
        }

        /// <summary>
        /// A null or empty string skips parsing, which leaves every field at its initializer value.
        /// </summary>
        public AnimationStep(string stepString)
        {
            if (!string.IsNullOrEmpty(stepString))
                Parse(stepString);
        }

        public string LabelName
        {
            get => _labelName;
            set => _labelName = value;
        }

        public float Period
        {
            get => _period;
            set => _period = value;
        }

        public int Direction
        {
            get => _direction;
            set => _direction = value;
        }

        public bool DisableImageDrag
        {
            get => _disableImageDrag;
            set => _disableImageDrag = value;
        }

        public bool ZoomoutOnStart
        {
            get => _zoomoutOnStart;
            set => _zoomoutOnStart = value;
        }

        public int ZoomoutSpeed
        {
            get => _zoomoutSpeed;
            set => _zoomoutSpeed = value;
        }

        public string KeyHotspot
        {
            get => _keyHotspot;
            set => _keyHotspot = value;
        }

        /// <summary>
        /// The flag can become true only while a key hotspot name is set. Assigning it while
        /// KeyHotspot is empty stores false, so callers must set KeyHotspot first. Parse writes the
        /// backing field directly and does not pass through this check.
        /// </summary>
        public bool ActivateKeyHotspot
        {
            get => _activateKeyHotspot;
            set
            {
                if (string.IsNullOrEmpty(_keyHotspot))
                {
                    _activateKeyHotspot = false;
                    return;
                }

                _activateKeyHotspot = value;
            }
        }

        public int KeyHotspotDelay
        {
            get => _keyHotspotDelay;
            set => _keyHotspotDelay = value;
        }

        /// <summary>
        /// Same rule as ActivateKeyHotspot: the value is stored as false while KeyHotspot is empty.
        /// </summary>
        public bool ZoomToKeyHotspot
        {
            get => _zoomToKeyHotspot;
            set
            {
                if (string.IsNullOrEmpty(_keyHotspot))
                {
                    _zoomToKeyHotspot = false;
                    return;
                }

                _zoomToKeyHotspot = value;
            }
        }

        public int HotspotZoominSpeed
        {
            get => _hotspotZoominSpeed;
            set => _hotspotZoominSpeed = value;
        }

        private void Parse(string stepString)
        {
            // Position decides meaning: index 0 is period, 1 direction, 2 disable drag, 3 zoom out
            // on start, 4 zoom out speed, 5 key hotspot, 6 activate, 7 delay, 8 zoom to hotspot
            // and 9 zoom in speed. Fewer tokens leave the later fields at their defaults, and
            // tokens past index 9 are ignored. For example, "1.5,2,1,,,spot1,1,500,," gives period
            // 1.5 and direction 2, disables drag, leaves zoom out off with speed 300, activates
            // hotspot spot1 after a delay of 500, and leaves zoom in off with speed 300.
            var tokens = stepString.Split(',');
            for (var i = 0; i < tokens.Length; i++)
                switch (i)
                {
                    case 0:
                        _period = GetSafeFloatFromString(tokens[0], 2.0f);
                        break;
                    case 1:
                        _direction = GetSafeIntFromString(tokens[1], 0);
                        break;
                    case 2:
                        _disableImageDrag = GetSafeIntFromString(tokens[2], 0) == 1;
                        break;
                    case 3:
                        _zoomoutOnStart = GetSafeIntFromString(tokens[3], 0) == 1;
                        break;
                    case 4:
                        _zoomoutSpeed = GetSafeIntFromString(tokens[4], 300);
                        break;
                    case 5:
                        // The hotspot name is kept exactly as written, without the trimming the
                        // numeric fields get.
                        _keyHotspot = tokens[5];
                        break;
                    case 6:
                        _activateKeyHotspot = GetSafeIntFromString(tokens[6], 0) == 1;
                        break;
                    case 7:
                        _keyHotspotDelay = GetSafeIntFromString(tokens[7], 0);
                        break;
                    case 8:
                        _zoomToKeyHotspot = GetSafeIntFromString(tokens[8], 0) == 1;
                        break;
                    case 9:
                        _hotspotZoominSpeed = GetSafeIntFromString(tokens[9], 300);
                        break;
                }
        }

        public int GetSafeIntFromString(string num, int defaultVal)
        {
            // Surrounding whitespace is removed first, so " 12 " gives 12. Any text that
            // int.TryParse rejects, including an empty token, returns defaultVal.
            num = num.Trim();
            var argInt = 0;
            if (int.TryParse(num, out argInt))
                return argInt;
            return defaultVal;
        }

        public float GetSafeFloatFromString(string num, float defaultVal)
        {
            num = num.Trim();
            // Only digits, a decimal point and group separators in en-US form are accepted, so a
            // value with a sign such as "-1" fails and returns defaultVal. A value such as "2.5"
            // parses the same way whatever the machine's culture is.
            var style = NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
            var en = CultureInfo.CreateSpecificCulture("en-US");

            var argFloat = 0.0f;
            if (float.TryParse(num, style, en, out argFloat))
                return argFloat;
            return defaultVal;
        }

        public override string ToString()
        {
            // Period is formatted with the invariant culture so that its decimal point matches
            // what GetSafeFloatFromString expects when the string is read back.
            return
                $"{_period.ToString(CultureInfo.InvariantCulture)},{_direction},{(_disableImageDrag ? "1" : "")},{(_zoomoutOnStart ? "1" : "")},{(_zoomoutOnStart ? _zoomoutSpeed.ToString() : "")},{_keyHotspot},{(_activateKeyHotspot ? "1" : "")},{_keyHotspotDelay.ToString()},{(_zoomToKeyHotspot ? "1" : "")},{(_zoomToKeyHotspot ? _hotspotZoominSpeed.ToString() : "")}";
        }
    }
}
