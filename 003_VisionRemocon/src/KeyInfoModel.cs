/*
 * Keeps one shared instance that maps keyboard keys to positions in a fixed list of 54 selectable
 * keys. It also tracks which position is assigned to each of nine keyboard slots and nine joypad
 * slots. The constructor builds the position table from getKeyboardList, seeds both slot tables
 * from the default application settings, and builds the lookup from Windows Forms Keys codes to
 * positions, so every lookup depends on that list's order. At run time a pressed key is turned
 * into a position and then into the slot holding it. The update methods change a slot and raise
 * the settings file's dirty flag when the value differs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;


namespace VisionRemocon
{
    class KeyInfoModel
    {
        /// <summary>
        /// Member ordinals run from 0 to 53 in the same order as getKeyboardList, so a member's
        /// integer value equals its key's list position. The names KEY_DIV to KEY_DEC differ from
        /// the key names in that list, and convertOldKey2NewKey translates them.
        /// </summary>
        public enum getKey
        {
            KEY_0,
            KEY_1,
            KEY_2,
            KEY_3,
            KEY_4,
            KEY_5,
            KEY_6,
            KEY_7,
            KEY_8,
            KEY_9,
            KEY_A,
            KEY_B,
            KEY_C,
            KEY_D,
            KEY_E,
            KEY_F,
            KEY_G,
            KEY_H,
            KEY_I,
            KEY_J,
            KEY_K,
            KEY_L,
            KEY_M,
            KEY_N,
            KEY_O,
            KEY_P,
            KEY_Q,
            KEY_R,
            KEY_S,
            KEY_T,
            KEY_U,
            KEY_V,
            KEY_W,
            KEY_X,
            KEY_Y,
            KEY_Z,
            KEY_ENT,
            KEY_ESC,
            KEY_NUM0,
            KEY_NUM1,
            KEY_NUM2,
            KEY_NUM3,
            KEY_NUM4,
            KEY_NUM5,
            KEY_NUM6,
            KEY_NUM7,
            KEY_NUM8,
            KEY_NUM9,
            KEY_DIV,
            KEY_MUL,
            KEY_SUB,
            KEY_ADD,
            KEY_DEC,
            KEY_NUMENT

        };

        /// <summary>
        /// Sole instance, created lazily by getInstance and dropped by clearKeyInfoModel.
        /// </summary>
        private static KeyInfoModel _keyInfoModel = null;

        /// <summary>
        /// Maps list position (0 to 53) to the two-element {label, key name} array from
        /// getKeyboardList.
        /// </summary>
        private Hashtable _hashTblAllKeyInfo = new Hashtable();
        /// <summary>
        /// Maps keyboard slot number (0 to 8) to the assigned list position, or to -1 when the
        /// configured key name was not found in the list.
        /// </summary>
        private Hashtable _hashAssignedKeyboardKey = new Hashtable();
        /// <summary>
        /// Maps joypad slot number (0 to 8) to the assigned value, which is read back through
        /// int.Parse of its string form.
        /// </summary>
        private Hashtable _hashAssignedJoypadKey = new Hashtable();
        /// <summary>
        /// Maps a Keys code to a list position; getAssignedKeyboardKeyCode searches it in the
        /// reverse direction.
        /// </summary>
        private Hashtable _hashKeyToCombo = new Hashtable();

        private List<string> _JoypadList;
        private List<string> _ArrowList;
        

        /// <summary>
        /// Each setup step fills its own table and none reads another's table, because the position
        /// lookups during seeding go through getKeyboardList directly.
        /// </summary>
        private KeyInfoModel()
        {
            setHashTable();
            
            setInistialAssignKey();
            setHashKeyToCombo();

        }

        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards, so every
        /// caller shares the same slot assignments.
        /// </summary>
        public static KeyInfoModel getInstance()
        {

            if (null == _keyInfoModel)
            {
                _keyInfoModel = new KeyInfoModel();
            }

            return _keyInfoModel;

        }

        /// <summary>
        /// Only drops the static reference, so objects already handed out keep their state. The
        /// next getInstance builds a fresh instance from the default settings, which discards any
        /// assignments made since.
        /// </summary>
        public void clearKeyInfoModel()
        {
            _keyInfoModel = null;
        }

        /// <summary>
        /// Returns the display label at a list position. Valid positions are 0 to 53; any other
        /// index yields a null array and a NullReferenceException at the indexing step.
        /// </summary>
        public string getKeybord(int intIndex)
        {

            string[] tmp = (string[])_hashTblAllKeyInfo[intIndex];

            return tmp[0];
        }

        /// <summary>
        /// Returns the key name, the second element, for a list position, for example "KEY_A" at
        /// position 10. It accepts the same 0 to 53 range as getKeybord.
        /// </summary>
        public string getKeybordKey(int intIndex)
        {

            string[] tmp = (string[])_hashTblAllKeyInfo[intIndex];

            return tmp[1];
        }

        /// <summary>
        /// Returns the number of entries in the position table, 54, which is the exclusive upper
        /// bound for getKeybord and getKeybordKey.
        /// </summary>
        public int getKeybordNumber()
        {

            return _hashTblAllKeyInfo.Count;
        }

        private void setHashTable()
        {

            List<string[]> tmpKeyBoardList = getKeyboardList();

            // The loop counter becomes the key, so the table's keys are the contiguous integers 0
            // to 53 in list order.
            for (int count = 0; count < tmpKeyBoardList.Count; count++)
            {
                _hashTblAllKeyInfo.Add(count, tmpKeyBoardList[count]);
            }
        }

        private void setInistialAssignKey()
        {
            // A default name that is not in the list stores -1 for that slot.
            _hashAssignedKeyboardKey.Add(0, getKeyboardConboBoxIndex(Properties.Settings.Default.DEFAULT_KEY_ASSIGN_KEY_0));
            _hashAssignedKeyboardKey.Add(1, getKeyboardConboBoxIndex(Properties.Settings.Default.DEFAULT_KEY_ASSIGN_KEY_1));
            _hashAssignedKeyboardKey.Add(2, getKeyboardConboBoxIndex(Properties.Settings.Default.DEFAULT_KEY_ASSIGN_KEY_2));
            _hashAssignedKeyboardKey.Add(3, getKeyboardConboBoxIndex(Properties.Settings.Default.DEFAULT_KEY_ASSIGN_KEY_3));
            _hashAssignedKeyboardKey.Add(4, getKeyboardConboBoxIndex(Properties.Settings.Default.DEFAULT_KEY_ASSIGN_KEY_4));
            _hashAssignedKeyboardKey.Add(5, getKeyboardConboBoxIndex(Properties.Settings.Default.DEFAULT_KEY_ASSIGN_KEY_5));
            _hashAssignedKeyboardKey.Add(6, getKeyboardConboBoxIndex(Properties.Settings.Default.DEFAULT_KEY_ASSIGN_KEY_6));
            _hashAssignedKeyboardKey.Add(7, getKeyboardConboBoxIndex(Properties.Settings.Default.DEFAULT_KEY_ASSIGN_KEY_7));
            _hashAssignedKeyboardKey.Add(8, getKeyboardConboBoxIndex(Properties.Settings.Default.DEFAULT_KEY_ASSIGN_KEY_8));

            // Joypad defaults are stored exactly as they come from the settings, and
            // getAssignedJoypadKey converts them to int on each read.
            _hashAssignedJoypadKey.Add(0, Properties.Settings.Default.DEFAULT_KEY_ASSIGN_JOY_0);
            _hashAssignedJoypadKey.Add(1, Properties.Settings.Default.DEFAULT_KEY_ASSIGN_JOY_1);
            _hashAssignedJoypadKey.Add(2, Properties.Settings.Default.DEFAULT_KEY_ASSIGN_JOY_2);
            _hashAssignedJoypadKey.Add(3, Properties.Settings.Default.DEFAULT_KEY_ASSIGN_JOY_3);
            _hashAssignedJoypadKey.Add(4, Properties.Settings.Default.DEFAULT_KEY_ASSIGN_JOY_4);
            _hashAssignedJoypadKey.Add(5, Properties.Settings.Default.DEFAULT_KEY_ASSIGN_JOY_5);
            _hashAssignedJoypadKey.Add(6, Properties.Settings.Default.DEFAULT_KEY_ASSIGN_JOY_6);
            _hashAssignedJoypadKey.Add(7, Properties.Settings.Default.DEFAULT_KEY_ASSIGN_JOY_7);
            _hashAssignedJoypadKey.Add(8, Properties.Settings.Default.DEFAULT_KEY_ASSIGN_JOY_8);

        }

        /// <summary>
        /// Searches the list linearly, comparing the argument with each entry's key name using
        /// case-sensitive Equals. For example, "KEY_C" returns 12, and a name with no match returns
        /// -1. A null argument throws, and the list is rebuilt on every call.
        /// </summary>
        private int getKeyboardConboBoxIndex(string strKey)
        {

            int intReturn = 0;

            foreach (string[] tmpstr in getKeyboardList())
            {

                if (strKey.Equals(tmpstr[1]))
                {
                    return intReturn;
                }

                intReturn++;
            }

            return -1;
        }


        private void setHashKeyToCombo() {

            // Keys values 48 to 57 are the top-row digits D0 to D9, and they map to positions 0 to
            // 9.
            for (int count = 0; count < 10; count++) {
                _hashKeyToCombo.Add((Keys)(count+48),count);
            }

            for (int count = 0; count < 26; count++)
            {
                // Keys values 65 to 90 are A to Z, so the position is the code minus 55; for
                // example, Keys.M (77) gives 22.
                _hashKeyToCombo.Add((Keys)(count + 65), count + 10);
            }


            // Return and Escape take positions 36 and 37, directly after the letters.
            _hashKeyToCombo.Add(Keys.Return, 36);
            _hashKeyToCombo.Add(Keys.Escape,37);


            for (int count = 0; count < 10; count++)
            {
                // Keys values 96 to 105 are NumPad0 to NumPad9 and map to positions 38 to 47; for
                // example, NumPad5 (101) gives 43.
                _hashKeyToCombo.Add((Keys)(count + 96), count+38);
            }


            // The keypad operator keys take positions 48 to 52. Position 53 (KEY_NUMENT) gets no
            // Keys entry, so no key press resolves to it.
            _hashKeyToCombo.Add(Keys.Divide,48);
            _hashKeyToCombo.Add(Keys.Multiply, 49);
            _hashKeyToCombo.Add(Keys.Subtract, 50);
            _hashKeyToCombo.Add(Keys.Add, 51);
            _hashKeyToCombo.Add(Keys.Decimal, 52);

        }

        /// <summary>
        /// Resolves a pressed key to its keyboard slot: the key becomes a position through
        /// getComboBoxSelectedNumber, then slots 0 to 8 are scanned for that position. For example,
        /// if slot 2 holds position 10, pressing A returns 2. If two slots hold the same position,
        /// the lower slot wins; if no slot matches, the result is -1.
        /// </summary>
        public int getConsoleSelectedNo(Keys key)
        {

            int intResult = -1;

            int intComboBoxNumber = getComboBoxSelectedNumber(key);

            for(int count = 0; count < 9; count++){

                if ( getAssignedKeyboardKey(count) == intComboBoxNumber)
                {

                    intResult = count;
                    break;

                }
            }

            return intResult;
        }


        public void setAssignedKeyboardKey(int intComboNo, int intSelectedIndex)
        {

            // Hashtable.Add throws on an existing key, so the old entry is removed first. Remove
            // does nothing for an absent slot, which lets this method also create a slot.
            _hashAssignedKeyboardKey.Remove(intComboNo);

            _hashAssignedKeyboardKey.Add(intComboNo, intSelectedIndex);
        }


        public void updateKeyboardKey(int intComboNo, int intSelectedIndex) 
        {
            // The current value is compared before it is overwritten, so the dirty flag is raised
            // only on a real change. The slot must already exist, or getAssignedKeyboardKey
            // throws.
            if (getAssignedKeyboardKey(intComboNo) != intSelectedIndex)
            {
                VRSettingFile.getInstance().setIsDirty(true);
            }

            setAssignedKeyboardKey(intComboNo, intSelectedIndex);
        }

        public void setAssignedJoypadKey(int intComboNo, int intSelectedIndex)
        {

            // Removing before adding avoids Add's duplicate-key exception, the same as for
            // keyboard slots.
            _hashAssignedJoypadKey.Remove(intComboNo);

            _hashAssignedJoypadKey.Add(intComboNo, intSelectedIndex);
        }


        public void updateJoypadKey(int intComboNo, int intSelectedIndex)
        {
            // The dirty flag is raised only when the joypad value actually changes, and the slot
            // must already exist for the comparison.
            if (getAssignedJoypadKey(intComboNo) != intSelectedIndex)
            {
                VRSettingFile.getInstance().setIsDirty(true);
            }

            setAssignedJoypadKey(intComboNo, intSelectedIndex);
        }

        public int getAssignedKeyboardKey(int intComboNo)
        {

            // The value goes through ToString and int.Parse, so any stored object whose string
            // form is an integer works. A slot without an entry yields null and a
            // NullReferenceException.
            return int.Parse(_hashAssignedKeyboardKey[intComboNo].ToString());
        }

        public int getAssignedJoypadKey(int intComboNo)
        {

            return int.Parse(_hashAssignedJoypadKey[intComboNo].ToString());

        }

        /// <summary>
        /// Reverse lookup over the joypad slots that returns the first slot, from 0 to 8, whose
        /// assigned value equals the argument, or -1 when none does.
        /// </summary>
        public int getButtonNumber(int intComboNo)
        {

            int intResult = -1;

            for (int count = 0; count < 9; count++)
            {

                if (getAssignedJoypadKey(count) == intComboNo)
                {

                    intResult = count;
                    break;

                }
            }

            return intResult;
        }

        /// <summary>
        /// Only the exact Keys value is looked up, so a key combined with a modifier such as Shift,
        /// or a key not in the table such as F1 or an arrow key, returns -1.
        /// </summary>
        public int getComboBoxSelectedNumber(Keys key)
        {
            
            if (false == _hashKeyToCombo.ContainsKey(key))
            {
                
                return -1;
            }

            return int.Parse(_hashKeyToCombo[key].ToString());
        }

        /// <summary>
        /// Finds a Keys code for the slot's position by scanning codes 0 to 255 in ascending order
        /// and taking the first match. For example, if a slot holds position 43, the scan stops at
        /// 101 (Keys.NumPad5). A position with no code, such as -1 or 53, leaves the result at 0,
        /// which is Keys.None.
        /// </summary>
        public Keys getAssignedKeyboardKeyCode(int intComboNo) 
        {
            int intResult = 0;
            int intTmp = getAssignedKeyboardKey(intComboNo);

            for (int count = 0; count < 256; count++)
            {

                // For a Hashtable, Contains behaves like ContainsKey. The check keeps the unboxing
                // on the next line from meeting a null entry.
                if (_hashKeyToCombo.Contains((Keys)count))
                {
                    // The unboxing cast works because every value in this table was added as an
                    // int.
                    int intTmp2 = (int)_hashKeyToCombo[(Keys)count];

                    if (intTmp2 == intTmp)
                    {
                        intResult = count;
                        break;
                    }
                }

            }

            return (Keys)intResult;


        }


        /// <summary>
        /// Builds a new list on every call, and its order defines the positions used by every table
        /// in this class. Inserting or reordering entries would shift stored positions and break
        /// the hard-coded Keys mapping. Each entry is a display label followed by the key name used
        /// in the settings; the non-alphanumeric labels come from resources.
        /// </summary>
        public List<string[]> getKeyboardList()
        {
            List<string[]> tmpKeyboardList = new List<string[]>();

            string[] strKeyInfo0 = {"0","KEY_0"};
            tmpKeyboardList.Add(strKeyInfo0);

            string[] strKeyInfo1 = { "1", "KEY_1" };
            tmpKeyboardList.Add(strKeyInfo1);

            string[] strKeyInfo2 = { "2", "KEY_2" };
            tmpKeyboardList.Add(strKeyInfo2);

            string[] strKeyInfo3 = { "3", "KEY_3" };
            tmpKeyboardList.Add(strKeyInfo3);

            string[] strKeyInfo4 = { "4", "KEY_4" };
            tmpKeyboardList.Add(strKeyInfo4);

            string[] strKeyInfo5 = { "5", "KEY_5" };
            tmpKeyboardList.Add(strKeyInfo5);

            string[] strKeyInfo6 = { "6", "KEY_6" };
            tmpKeyboardList.Add(strKeyInfo6);

            string[] strKeyInfo7 = { "7", "KEY_7" };
            tmpKeyboardList.Add(strKeyInfo7);

            string[] strKeyInfo8 = { "8", "KEY_8" };
            tmpKeyboardList.Add(strKeyInfo8);

            string[] strKeyInfo9 = { "9", "KEY_9" };
            tmpKeyboardList.Add(strKeyInfo9);

            string[] strKeyInfoA = { "A", "KEY_A" };
            tmpKeyboardList.Add(strKeyInfoA);

            string[] strKeyInfoB = { "B", "KEY_B" };
            tmpKeyboardList.Add(strKeyInfoB);

            string[] strKeyInfoC = { "C", "KEY_C" };
            tmpKeyboardList.Add(strKeyInfoC);

            string[] strKeyInfoD = { "D", "KEY_D" };
            tmpKeyboardList.Add(strKeyInfoD);

            string[] strKeyInfoE = { "E", "KEY_E" };
            tmpKeyboardList.Add(strKeyInfoE);

            string[] strKeyInfoF = { "F", "KEY_F" };
            tmpKeyboardList.Add(strKeyInfoF);

            string[] strKeyInfoG = { "G", "KEY_G" };
            tmpKeyboardList.Add(strKeyInfoG);

            string[] strKeyInfoH = { "H", "KEY_H" };
            tmpKeyboardList.Add(strKeyInfoH);

            string[] strKeyInfoI = { "I", "KEY_I" };
            tmpKeyboardList.Add(strKeyInfoI);

            string[] strKeyInfoJ = { "J", "KEY_J" };
            tmpKeyboardList.Add(strKeyInfoJ);

            string[] strKeyInfoK = { "K", "KEY_K" };
            tmpKeyboardList.Add(strKeyInfoK);

            string[] strKeyInfoL = { "L", "KEY_L" };
            tmpKeyboardList.Add(strKeyInfoL);

            string[] strKeyInfoM = { "M", "KEY_M" };
            tmpKeyboardList.Add(strKeyInfoM);

            string[] strKeyInfoN = { "N", "KEY_N" };
            tmpKeyboardList.Add(strKeyInfoN);

            string[] strKeyInfoO = { "O", "KEY_O" };
            tmpKeyboardList.Add(strKeyInfoO);

            string[] strKeyInfoP = { "P", "KEY_P" };
            tmpKeyboardList.Add(strKeyInfoP);

            string[] strKeyInfoQ = { "Q", "KEY_Q" };
            tmpKeyboardList.Add(strKeyInfoQ);

            string[] strKeyInfoR = { "R", "KEY_R" };
            tmpKeyboardList.Add(strKeyInfoR);

            string[] strKeyInfoS = { "S", "KEY_S" };
            tmpKeyboardList.Add(strKeyInfoS);

            string[] strKeyInfoT = { "T", "KEY_T" };
            tmpKeyboardList.Add(strKeyInfoT);

            string[] strKeyInfoU = { "U", "KEY_U" };
            tmpKeyboardList.Add(strKeyInfoU);

            string[] strKeyInfoV = { "V", "KEY_V" };
            tmpKeyboardList.Add(strKeyInfoV);

            string[] strKeyInfoW = { "W", "KEY_W" };
            tmpKeyboardList.Add(strKeyInfoW);

            string[] strKeyInfoX = { "X", "KEY_X" };
            tmpKeyboardList.Add(strKeyInfoX);

            string[] strKeyInfoY = { "Y", "KEY_Y" };
            tmpKeyboardList.Add(strKeyInfoY);

            string[] strKeyInfoZ = { "Z", "KEY_Z" };
            tmpKeyboardList.Add(strKeyInfoZ);

            string[] strKeyInfoENT = { VisionRemocon.Properties.Resources.ENT, "KEY_ENT" };
            tmpKeyboardList.Add(strKeyInfoENT);

            string[] strKeyInfoESC = { VisionRemocon.Properties.Resources.ESC, "KEY_ESC" };
            tmpKeyboardList.Add(strKeyInfoESC);

            string[] strKeyInfo0Num = { VisionRemocon.Properties.Resources.NUM0, "KEY_NUM0" };
            tmpKeyboardList.Add(strKeyInfo0Num);

            string[] strKeyInfo1Num = { VisionRemocon.Properties.Resources.NUM1, "KEY_NUM1" };
            tmpKeyboardList.Add(strKeyInfo1Num);

            string[] strKeyInfo2Num = { VisionRemocon.Properties.Resources.NUM2, "KEY_NUM2" };
            tmpKeyboardList.Add(strKeyInfo2Num);

            string[] strKeyInfo3Num = { VisionRemocon.Properties.Resources.NUM3, "KEY_NUM3" };
            tmpKeyboardList.Add(strKeyInfo3Num);

            string[] strKeyInfo4Num = { VisionRemocon.Properties.Resources.NUM4, "KEY_NUM4" };
            tmpKeyboardList.Add(strKeyInfo4Num);

            string[] strKeyInfo5Num = { VisionRemocon.Properties.Resources.NUM5, "KEY_NUM5" };
            tmpKeyboardList.Add(strKeyInfo5Num);

            string[] strKeyInfo6Num = { VisionRemocon.Properties.Resources.NUM6, "KEY_NUM6" };
            tmpKeyboardList.Add(strKeyInfo6Num);

            string[] strKeyInfo7Num = { VisionRemocon.Properties.Resources.NUM7, "KEY_NUM7" };
            tmpKeyboardList.Add(strKeyInfo7Num);

            string[] strKeyInfo8Num = { VisionRemocon.Properties.Resources.NUM8, "KEY_NUM8" };
            tmpKeyboardList.Add(strKeyInfo8Num);

            string[] strKeyInfo9Num = { VisionRemocon.Properties.Resources.NUM9, "KEY_NUM9" };
            tmpKeyboardList.Add(strKeyInfo9Num);

            // The keypad operator names use symbol forms rather than the getKey member names, and
            // convertOldKey2NewKey maps the member names onto these forms.
            string[] strKeyInfoDIV =  { VisionRemocon.Properties.Resources.NUM_SLASH, "KEY_NUM/" };
            tmpKeyboardList.Add(strKeyInfoDIV);

            string[] strKeyInfoMUL =  { VisionRemocon.Properties.Resources.NUM_AST, "KEY_NUM*"};
            tmpKeyboardList.Add(strKeyInfoMUL);

            string[] strKeyInfoSUB = { VisionRemocon.Properties.Resources.NUM_HIFUN, "KEY_NUM-" };
            tmpKeyboardList.Add(strKeyInfoSUB);

            string[] strKeyInfoADD = { VisionRemocon.Properties.Resources.NUM_PLUS, "KEY_NUM+"};
            tmpKeyboardList.Add(strKeyInfoADD);

            string[] strKeyInfoDEC = {VisionRemocon.Properties.Resources.NUM_DOT, "KEY_NUM."};
            tmpKeyboardList.Add(strKeyInfoDEC);

            string[] strKeyInfoNUMENT = { VisionRemocon.Properties.Resources.NUMENT, "KEY_NUMENT" };
            tmpKeyboardList.Add(strKeyInfoNUMENT);

            return tmpKeyboardList;

        }


        /// <summary>
        /// Translates the five names KEY_DIV, KEY_MUL, KEY_SUB, KEY_ADD and KEY_DEC into the list's
        /// symbol forms; for example, "KEY_DIV" becomes "KEY_NUM/". Any other string is returned
        /// unchanged, such as "KEY_A", and a null argument throws.
        /// </summary>
        public string convertOldKey2NewKey(string oldKey){

            string strTmpkey = "";

            if (oldKey.Equals("KEY_DIV"))
            {
                strTmpkey = "KEY_NUM/";

            }
            else if (oldKey.Equals("KEY_MUL"))
            {

                strTmpkey = "KEY_NUM*";
            
            }
            else if (oldKey.Equals("KEY_SUB"))
            {

                strTmpkey = "KEY_NUM-";    
            
            }
            else if (oldKey.Equals("KEY_ADD"))
            {

                strTmpkey = "KEY_NUM+";            
            
            }
            else if (oldKey.Equals("KEY_DEC"))
            {

                strTmpkey = "KEY_NUM.";                    
            
            }
            else
            {
                strTmpkey = oldKey;
            }
    
            return strTmpkey;

        }

        /// <summary>
        /// Builds a new list of twelve resource labels on each call and stores it in the field, so
        /// a list returned by an earlier call is not changed by later calls.
        /// </summary>
        public List<string> getJoypadList()
        {
            _JoypadList = new List<string>();
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_1);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_2);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_3);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_4);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_5);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_6);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_7);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_8);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_9);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_10);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_11);
            _JoypadList.Add(VisionRemocon.Properties.Resources.JOIPAD_CMBBOX_12);
            return _JoypadList;
        }

        /// <summary>
        /// Builds a new list of four resource labels, in the order up, down, left and right, on
        /// each call.
        /// </summary>
        public List<string> getArrowList()
        {
            _ArrowList = new List<string>();
            _ArrowList.Add(VisionRemocon.Properties.Resources.KEYASSGIN_ARROWCOMB_UP);
            _ArrowList.Add(VisionRemocon.Properties.Resources.KEYASSGIN_ARROWCOMB_DOWN);
            _ArrowList.Add(VisionRemocon.Properties.Resources.KEYASSGIN_ARROWCOMB_LEFT);
            _ArrowList.Add(VisionRemocon.Properties.Resources.KEYASSGIN_ARROWCOMB_RIGHT);
            return _ArrowList;
        }
    }
}
