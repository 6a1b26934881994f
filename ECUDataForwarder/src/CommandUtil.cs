/*
 * Translates between ECUCommand values and single-byte ASCII command codes, and reports how many
 * bytes a command and its parameters occupy. MapCommandToByte and MapByteToCommand invert each
 * other over the seven real commands, so 'K' (75) maps to Ping and Ping maps back to 75. Unknown
 * bytes become Invalid, and Invalid maps to 0x00, which MapByteToCommand reads as Invalid again.
 * The class holds no state and all its members are static.
 */
using System;

namespace ECUDataForwarder
{
    public enum ECUCommand
    {
        Ping,
        Info,
        ReadRam,
        ReadEEPROM,
        WriteEEPROM,
        NewData,
        Negotiate,
        Invalid
    }


    public class CommandUtil
    {
        public static byte MapCommandToByte(ECUCommand command)
        {
            // Stays 0x00 for Invalid or any undefined enum value, since the switch has no default.
            byte convertedCommand = 0x00;

            switch(command)
            {
                case ECUCommand.Ping:
                    convertedCommand = Convert.ToByte('K');
                    break;
                 case ECUCommand.Info:
                    convertedCommand = Convert.ToByte('J');
                    break;
                 case ECUCommand.ReadRam:
                    convertedCommand = Convert.ToByte('Q');
                    break;
                 case ECUCommand.ReadEEPROM:
                    // Lower-case 'q' is a separate code from 'Q' for ReadRam; the byte comparison
                    // is case-sensitive.
                    convertedCommand = Convert.ToByte('q');
                    break;
                 case ECUCommand.WriteEEPROM:
                    convertedCommand = Convert.ToByte('e');
                    break;
                 case ECUCommand.NewData:
                    convertedCommand = Convert.ToByte('H');
                    break;
                 case ECUCommand.Negotiate:
                    convertedCommand = Convert.ToByte('L');
                    break;
            }

            return convertedCommand;
        }

        public static ECUCommand MapByteToCommand(byte command)
        {
            // Result for any byte matched by none of the branches below, such as 0x00 or 'k'.
            ECUCommand convertedCommand = ECUCommand.Invalid;

            if (command == Convert.ToByte('K'))
                convertedCommand = ECUCommand.Ping;
            else if (command == Convert.ToByte('J'))
                convertedCommand = ECUCommand.Info;
            else if (command == Convert.ToByte('Q'))
                convertedCommand = ECUCommand.ReadRam;
            else if (command == Convert.ToByte('q'))
                convertedCommand = ECUCommand.ReadEEPROM;
            else if (command == Convert.ToByte('e'))
                convertedCommand = ECUCommand.WriteEEPROM;
            else if (command == Convert.ToByte('H'))
                convertedCommand = ECUCommand.NewData;
            else if (command == Convert.ToByte('L'))
                convertedCommand = ECUCommand.Negotiate;

            return convertedCommand;
        }

        public static int CommandSizeInBytes(ECUCommand command)
        {
            // Every command, Invalid included, counts as one byte whatever its value.
            return 1;
        }

        /// <summary>
        /// Parameter byte count per command: for example, ReadRam, ReadEEPROM and WriteEEPROM take
        /// 3, Negotiate takes 4, and the rest take 0.
        /// </summary>
        public static int CommandParamSize(ECUCommand command)
        {
            switch (command)
            {
                case ECUCommand.Ping:
                    return 0;
                case ECUCommand.Info:
                    return 0;
                case ECUCommand.ReadRam:
                    return 3;
                case ECUCommand.ReadEEPROM:
                    return 3;
                case ECUCommand.WriteEEPROM:
                    return 3;
                case ECUCommand.NewData:
                    return 0;
                case ECUCommand.Negotiate:
                    return 4;
                // Invalid and undefined enum values report zero parameters.
                default:
                    return 0;
            }
        }

    }
}
