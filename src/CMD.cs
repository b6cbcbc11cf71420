/*
 * Holds the fixed tables behind a set of named settings: a keyword for each, a list of selectable
 * labels with codes or a numeric range, and the form control that shows it. Each label entry is
 * display text and a code joined by '&', and each two-row table is indexed by row first, with row
 * 1 holding English labels. CMD_ATT and CMD_CONTROL only carry these values; nothing here reads or
 * parses them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace E35
{
    class CMD
    {
        public enum P
        {
            R = 0,
            W = 1,
            RW = 2,
            RS = 3,
        }
        public class CMD_ATT
        {
            public String CMD;
            public int cmd_type;
            public P p;
            /// <summary>
            /// Created empty with the object, so controls can be added without a null check.
            /// </summary>
            public List<CMD_CONTROL> cmd_control=new List<CMD_CONTROL>();
        }
        public class CMD_CONTROL
        {
            /// <summary>
            /// Its type matches the two-row *_PARA tables below, and CMD_RANGE_LIST matches the
            /// *_RANGE strings.
            /// </summary>
            public String[,] CMD_PARA_LIST;
            public String CMD_RANGE_LIST;
            public Control CONTROL;
            public ComboBox COMBOBOX;
        }
        /// <summary>
        /// The text before '&amp;' is what is shown and the number after it is the code; both rows
        /// of this table are identical.
        /// </summary>
        internal String[,] BAUD_PARA = { { "9600&0", "14400&1", "19200&2", "38400&3", "57600&4", "115200&5", "230400&6", "460800&7", "921600&8" }, { "9600&0", "14400&1", "19200&2", "38400&3", "57600&4", "115200&5", "230400&6", "460800&7", "921600&8" } };
        internal String[,] STOP_PARA = { { "1位&0", "1.5位&1", "2位&2" }, { "1 Bit&0", "1.5 Bit&1", "2 Bit&2" } };
        internal String[,] PARITY_PARA = { { "无校验&0", "偶校验&1", "奇校验&2" }, { "None&0", "Even&1", "Odd&2" } };
        internal String[,] RATE_PARA = { { "500K&0", "1M&1"}, { "500K&0", "1M&1" } };
        internal String[,] POWER_PARA = { { "0.5dBm&0", "1dBm&1", "2dBm&2", "3dBm&3", "4dBm&4", "6dBm&5", "7dBm&6", "7.5dBm&7", "9.5dBm&8", "10dBm&9" }, { "0.5dBm&0", "1dBm&1", "2dBm&2", "3dBm&3", "4dBm&4", "6dBm&5", "7dBm&6", "7.5dBm&7", "9.5dBm&8", "10dBm&9" } };
        internal String[,] TRANS_PARA = { { "一般传输&0", "定点传输&1" }, { "Unvarnished&0", "Fixed&1" } };
        internal String[,] DRSSI_PARA = { { "关闭&0", "开启&1" }, { "OFF&0", "ON&1" } };
        internal String[,] ENCRYPT_PARA = { { "关闭&0", "开启&1" }, { "OFF&0", "ON&1" } };
        internal String[,] SLEEP_PARA = { { "关闭&0", "开启&1" }, { "OFF&0", "ON&1" } };

        /// <summary>
        /// Each range is two integers joined by '&amp;', with the smaller one first in every value
        /// shown here.
        /// </summary>
        internal String ADDR_H_RANGE = "0&255";
        internal String ADDR_L_RANGE = "0&255";
        internal String CHANNEL_RANGE = "0&80";
        internal String KEY_H_RANGE = "0&255";
        internal String KEY_L_RANGE = "0&255";
        internal String PACKET_RANGE = "30&240";

        internal String AT_ADDR = "ADDR";
        internal String AT_UART = "UART";
        internal String AT_RATE = "RATE";
        internal String AT_POWER = "POWER";
        internal String AT_CHANNEL = "CHANNEL";
        internal String AT_TRANS = "TRANS";


        internal String AT_DRSSI = "DRSSI";
        internal String AT_ENCRYPT = "ENCRYPT";
        internal String AT_KEY = "KEY";
        internal String AT_LPWR = "LPWR";
        internal String AT_PACKET = "PACKET";
    }
}
