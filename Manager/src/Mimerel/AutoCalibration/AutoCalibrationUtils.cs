/*
 * Converts between the ECU's byte-coded injection map with its Set2 scale and a float vector of
 * injection times in milliseconds, fits that vector to measured times, and sends the result to the
 * ECU. GenerateExpectedMap runs the chain: ConvertMapToMsRange decodes each cell through
 * CalcStateParameter, RegenerateMap43000RPMCondition rescales the vector so one measured point
 * hits its target, and ConvertMapToMimerelMap encodes it back with a fresh Set2. Encoding undoes
 * decoding, since both use the factor 2.56 and the dead-time table chosen by
 * MimerelKernel.version, so a change to one side must be mirrored in the other.
 * SaveParametersToEcu posts the 17 cells and Set2 to the window at Manager.Form1.serverAddress,
 * then has the active form refresh.
 */
using System;
using static MelsaNex.USBComm;
using Microsoft.Win32;
using Mimerel.AutoCalibration;

namespace Mimerel.AutoCalibration
{
    /// <summary>
    /// Stateless helpers; the only shared state read or written is in MimerelKernel and
    /// Manager.Form1.
    /// </summary>
    internal class AutoCalibrationUtils
    {
        /// <summary>
        /// Message id used for every value sent by SaveParametersToEcu; Apis.SendMessage reports
        /// success only when the reply is 4370.
        /// </summary>
        private const int WM_SENDINFO = 4369;
        /// <summary>
        /// wParam that marks the Set2 value, kept apart from the cell codes 1, 11, ..., 161.
        /// </summary>
        private const int Set2Config = 169;

        /// <summary>
        /// Single-point version: trueMap must already be allocated with the length of wrongMap,
        /// because the encoder writes into it by index. Unlike the other overload, manifoldPressure
        /// and mpcConst come before trueMap here.
        /// </summary>
        public static void GenerateExpectedMap(float bbtime, float lltime, ref byte[] wrongMap, ref byte wrongSet2, byte manifoldPressure, byte mpcConst, ref byte[] trueMap, ref byte trueSet2)
        {
            // Decodes the current bytes to milliseconds with wrongSet2 as the scale.
            float[] mapOnRange = ConvertMapToMsRange(ref wrongMap, wrongSet2, manifoldPressure, mpcConst);
            float[] mapOnCondition3000 = RegenerateMap43000RPMCondition(ref mapOnRange, bbtime, lltime);
            // The encoder picks its own Set2 from the largest cell, so trueSet2 can differ from
            // wrongSet2.
            ConvertMapToMimerelMap(ref mapOnCondition3000, ref trueMap, ref trueSet2, manifoldPressure, mpcConst);
        }


        /// <summary>
        /// Two-point version: after the 3000 RPM rescale, it rewrites the cells around the two base
        /// times so the map follows the straight line through both measured targets. If both base
        /// times are equal it returns early, leaving trueMap and trueSet2 untouched.
        /// </summary>
        public static void GenerateExpectedMap(float BB3000RPM, float LL3000RPM, float BBIddle, float LLIddle, ref byte[] wrongMap, ref byte wrongSet2, ref byte[] trueMap, ref byte trueSet2, byte manifoldPressure, byte mpcConst)
        {
            float[] mapOnRange = ConvertMapToMsRange(ref wrongMap, wrongSet2, manifoldPressure, mpcConst);
            float[] mapOnCondition3000 = RegenerateMap43000RPMCondition(ref mapOnRange, BB3000RPM, LL3000RPM);
            float bbhigher;
            float bblower;
            float llhigher;
            float lllower;
            float m;
            float y;
            float z;
            byte j;
            // Equal base times would make the slope below divide by zero.
            if (BB3000RPM != BBIddle)
            {
                // Each target is taken as LL - BB. lllower/llhigher are the targets at the lower
                // and higher base time, so the line runs from lower to higher BB whichever
                // condition it belongs to.
                bblower = BB3000RPM < BBIddle ? BB3000RPM : BBIddle;
                bbhigher = BB3000RPM > BBIddle ? BB3000RPM : BBIddle;
                lllower = BB3000RPM < BBIddle ? LL3000RPM - BB3000RPM : LLIddle - BBIddle;
                llhigher = BB3000RPM > BBIddle ? LL3000RPM - BB3000RPM : LLIddle - BBIddle;
                // Example: BB3000=5.3, LL3000=7.3, BBIdle=5.8, LLIdle=8.3 gives lllower=2.0,
                // llhigher=2.5, m=0.5/0.5=1.
                m = (llhigher - lllower) / (bbhigher - bblower);
                // Both points fall in one cell, where the byte cast truncates. The line is
                // evaluated at that cell and the next one. With the numbers above, cell 5 gets
                // 2.0-0.3*1=1.7 and cell 6 gets 2.0+(6-5.3)*1=2.7.
                if ((byte)BB3000RPM == (byte)BBIddle)
                {
                    y = lllower - (bblower - (byte)bblower) * m;
                    z = lllower + ((byte)(bblower + 1) - bblower) * m;
                    mapOnCondition3000[(byte)bblower] = y;
                    mapOnCondition3000[(byte)(bblower) + 1] = z;

                }
                else if ((byte)BB3000RPM + 1 == (byte)BBIddle)
                {
                    // Points in neighbouring cells: the middle cell j+1 takes the mean of the two
                    // targets, and cells j and j+2 are taken from the line through the lower
                    // point. When the points are two or more cells apart, no cell is rewritten
                    // beyond the 3000 RPM rescale.
                    j = (byte)bblower;
                    y = lllower - (bblower - (byte)bblower) * m;
                    z = lllower + ((byte)(bblower + 2) - bblower) * m;
                    mapOnCondition3000[j + 1] = (lllower + llhigher) / 2;
                    mapOnCondition3000[j] = y;
                    mapOnCondition3000[j + 2] = z;
                }
                else if ((byte)BBIddle + 1 == (byte)BB3000RPM)
                {
                    // Same formulas as the branch above, reached when the idle point is the lower
                    // one.
                    j = (byte)bblower;
                    y = lllower - (bblower - (byte)bblower) * m;
                    z = lllower + ((byte)(bblower + 2) - bblower) * m;
                    mapOnCondition3000[j + 1] = (lllower + llhigher) / 2;
                    mapOnCondition3000[j] = y;
                    mapOnCondition3000[j + 2] = z;
                }
            }
            else
                return;

            ConvertMapToMimerelMap(ref mapOnCondition3000, ref trueMap, ref trueSet2, manifoldPressure, mpcConst);
        }


        /// <summary>
        /// This function converts map from the format in the ECU to a vector on the MS range (0.1ms-16.379ms)
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        internal static float[] ConvertMapToMsRange(ref byte[] map, byte set2)
        {
            // Cell i is decoded by passing i*1000 as the injection time, which CalcStateParameter
            // maps back to index i. Dead time at index 100 is added and pressure compensation is
            // off. The microsecond result is divided by 1000 to give ms.
            float[] vecMap = new float[map.Length];
            for (int i = 0; i < map.Length; ++i)
            {
                vecMap[i] = CalcStateParameter((UInt16)(i * 1000), 100, 120, 1, false, true, false, ref map, ref set2) / 1000f;
            }
            return vecMap;
        }

        internal static float[] ConvertMapToMsRange(ref byte[] map, byte set2, byte manifoldPressure, byte mpcConst)
        {
            float[] vecMap = new float[map.Length];
            for (int i = 0; i < map.Length; ++i)
            {
                // Same decoding, but manifoldPressure and mpcConst are passed through. Pressure
                // compensation is still switched off in this call.
                vecMap[i] = CalcStateParameter((UInt16)(i * 1000), 100, manifoldPressure, mpcConst, false, true, false, ref map, ref set2) / 1000f;
            }
            return vecMap;
        }
        /// <summary>
        /// This function converts a vector from MS range to a map that in the format used by the ECU kernel
        /// </summary>
        /// <param name="map">The base map for conversion</param>
        /// <param name="mapToGenerate">The returned generated map</param>
        /// <param name="set2ToGenerate">The returned set2 that must be configured in ECU to reach the same behaviours</param>
        internal static void ConvertMapToMimerelMap(ref float[] map, ref byte[] mapToGenerate, ref byte set2ToGenerate, byte expectedSet2)
        {
            // Encoding is the inverse of CalcStateParameter without pressure compensation:
            // subtract dead time, then divide by Set2*2.56.
            float[] set2Map = new float[map.Length];
            float MaximunValue = float.MinValue;
            for (int i = 0; i < map.Length; ++i)
            {
                set2Map[i] = map[i] * 1000 - getInjectorDeadTimeCompensationTableElement(100);
                if (set2Map[i] > MaximunValue) MaximunValue = set2Map[i];
            }
            // Here Set2 is fixed by the caller, so cells above 255 after division are not kept
            // within a byte by this overload.
            float Set2ToUse = expectedSet2;
            // Calculate Set2
            Set2ToUse = (float)Math.Ceiling(Set2ToUse);
            for (int i = 0; i < map.Length; ++i)
            {
                // Example: 2.51 ms with Set2 10 and dead time 1230 gives (2510-1230)/10/2.56 = 50.
                mapToGenerate[i] = (byte)((set2Map[i] / Set2ToUse) / 256 * 100);
            }
            set2ToGenerate = (byte)Set2ToUse;
        }

        /// <summary>
        /// Picks the smallest whole Set2 that keeps the largest cell at or below 254.
        /// </summary>
        internal static void ConvertMapToMimerelMap(ref float[] map, ref byte[] mapToGenerate, ref byte set2ToGenerate)
        {
            float[] set2Map = new float[map.Length];
            float MaximunValue = float.MinValue;
            for (int i = 0; i < map.Length; ++i)
            {
                set2Map[i] = map[i] * 1000 - getInjectorDeadTimeCompensationTableElement(100);
                if (set2Map[i] > MaximunValue) MaximunValue = set2Map[i];
            }
            // Example: largest value 5000 gives 5000/2.54/256=7.69, ceiling 8, and the largest
            // cell 5000/8/2.56=244.
            float Set2ToUse = MaximunValue / 2.54f / 256;
            // Calculate Set2
            Set2ToUse = (float)Math.Ceiling(Set2ToUse);
            for (int i = 0; i < map.Length; ++i)
            {
                mapToGenerate[i] = (byte)((set2Map[i] / Set2ToUse) / 256 * 100);
            }
            set2ToGenerate = (byte)Set2ToUse;
        }

        /// <summary>
        /// Like the overload above, but it uses the dead time at
        /// MimerelKernel.SetParameters.centerDiffPress. It also divides out the pressure factor
        /// (200+manifoldPressure)*mpcConstant/20000 that CalcStateParameter multiplies in.
        /// </summary>
        internal static void ConvertMapToMimerelMap(ref float[] map, ref byte[] mapToGenerate, ref byte set2ToGenerate, byte manifoldPressure, byte mpcConstant)
        {
            float[] set2Map = new float[map.Length];
            float MaximunValue = float.MinValue;
            for (int i = 0; i < map.Length; ++i)
            {
                // Example: manifoldPressure 100, mpcConstant 100 gives a factor 300*100/20000=1.5,
                // so each dead-time-corrected value is divided by 1.5.
                set2Map[i] = (map[i] * 1000 - getInjectorDeadTimeCompensationTableElement(MimerelKernel.SetParameters.centerDiffPress)) * 20000 / Convert.ToSingle(mpcConstant) / (200 + Convert.ToSingle(manifoldPressure));
                if (set2Map[i] > MaximunValue) MaximunValue = set2Map[i];
            }
            float Set2ToUse = MaximunValue / 2.54f / 256;
            // Calculate Set2
            Set2ToUse = (float)Math.Ceiling(Set2ToUse);
            for (int i = 0; i < map.Length; ++i)
            {
                mapToGenerate[i] = (byte)((set2Map[i] / Set2ToUse) / 256 * 100);
            }
            set2ToGenerate = (byte)Set2ToUse;
        }

        /// <summary>
        /// maps needs at least 17 cells. The local kernel Set2 is updated before any message is
        /// sent, so it stays changed even when a send fails and false is returned.
        /// </summary>
        internal static Boolean SaveParametersToEcu(ref byte[] maps, byte set2)
        {
            MimerelKernel.SetParameters.Set2 = set2;
            // Cell i goes with wParam i*10+1, and its byte as lParam. The first reply other than
            // 4370 stops the loop.
            for (int i = 0; i < 17; i++)
            {
                if (!Apis.SendMessage(Manager.Form1.serverAddress, WM_SENDINFO, (i * 10) + 1, maps[i])) return false;
            }
            //Send Set2
            if (!Apis.SendMessage(Manager.Form1.serverAddress, WM_SENDINFO, Set2Config, set2)) return false;
            // Where SendMessage only posts (Mono), the cells are taken in before the tables are relayed.
            System.Windows.Forms.Application.DoEvents();
            // Runs only after every value was accepted, so the form shows the map the ECU took.
            Manager.Form1.activeForm.MimerelKernel_OnMapInfoChanged();
            return true;
        }


        /// <summary>
        /// Rescales the map so that the point selected by BBtime takes the value LLtime - BBtime
        /// </summary>
        /// <param name="map">The base map</param>
        /// <param name="BBtime">The measured base injection time</param>
        /// <param name="LLtime">The measured target injection time</param>
        internal static float[] RegenerateMap43000RPMCondition(ref float[] map, float BBtime, float LLtime)
        {
            // The result is a new array; the input map is not changed.
            float[] returnMap = new float[map.Length];
            float dif = LLtime - BBtime;
            byte indexRPM = (byte)BBtime; // Slightly less than the actual value
            // Clamps the index to the last of the 17 cells, so a base time of 20 ms scales on cell
            // 16.
            if (indexRPM > 16) indexRPM = 16;
            // If this cell is zero, every output is divided by zero.
            float oldDif = map[indexRPM];
            for (int i = 0; i < map.Length; ++i)
            {
                // Example: cell 3 holding 2.0 ms with BB=3.4, LL=5.4 gives dif=2.0. A ratio of 1
                // leaves the map unchanged, and a cell holding 1.0 ms becomes 1.0.
                returnMap[i] = (map[i] * dif) / oldDif;
            }
            return returnMap;
        }


        /// <summary>
        /// Kernel version 0x0e and later reads the newer table. For index 100 that is 1230, against
        /// 0 in the older table. Both tables have 260 entries, so any byte index is in range.
        /// </summary>
        private static float getInjectorDeadTimeCompensationTableElement(Byte index)
        {
            if (MimerelKernel.version >= 0x0e)
                return InjectorDeadTimeCompensationTableNew[index];
            else
                return InjectorDeadTimeCompensationTable[index];
        }
        /// <summary>
        /// Plain lookup with no bounds check beyond the array's own.
        /// </summary>
        private static float getPressureCompensationTableElement(Byte index)
        {
            return PressureCompensationTable[index];
        }


        #region KERNEL MODES
        /// <summary>
        /// Gets the diff pressure in float and gasolineInjectionTime and calculates the ECU injection time
        /// This Function is derived From Mimerel ECU kernel calcStatePara
        /// </summary>
        /// <param name="diff_press">Pressure Corrected</param>
        /// <param name="gasolineInjectionTime">The time injected on gasoline</param>
        /// <returns></returns>
        internal static UInt16 CalcStateParameter(UInt16 gasolineInjectionTime, Byte diff_press, Byte manifoldPressure, Byte mapConstant, Boolean useinterpolation, Boolean useinjectordeadtime, Boolean usepressurecompensation, ref Byte[] maps, ref Byte offset_para)
        {
            // Mirrors the ECU kernel's calculation; useinterpolation is accepted but not read
            // here.
            Byte tMapIdx = 0;
            Single offset_para1, finalResul, interpResult;


            // Each 1000 units of gasolineInjectionTime select the next cell, truncating: 3999
            // still selects cell 3.
            tMapIdx = (Byte)(gasolineInjectionTime / 1000);


            // Keeps the index within the 17-cell map.
            if (tMapIdx > 16)
                tMapIdx = 16;

            Single currentValue = maps[tMapIdx];
            // Cell value times Set2 times 2.56 gives microseconds. Example: cell 50 with Set2 10
            // gives 1280.
            offset_para1 = offset_para * currentValue * 2.56f;

            if (usepressurecompensation)
            {
                // Pressure factor: manifoldPressure 100 and mapConstant 100 multiply by
                // 300*100/20000=1.5.
                offset_para1 *= (200 + Convert.ToSingle(manifoldPressure)) * Convert.ToSingle(mapConstant) / 20000;
                interpResult = offset_para1;
            }
            else
                interpResult = offset_para1;

            // Adds dead time for diff_press. With index 100 on a new kernel, 1280+1230=2510.
            if (useinjectordeadtime)
            {
                interpResult += getInjectorDeadTimeCompensationTableElement(diff_press);
            }

            // The cast truncates the fraction, so decoding loses up to one microsecond per cell.
            return (UInt16)interpResult;
        }
        #endregion


        #region Private Data
        /// <summary>
        /// Read only by getPressureCompensationTableElement, indexed by byte.
        /// </summary>
        private static float[] PressureCompensationTable =
        {
2.98f,2.9571f,2.9342f,2.9113f,2.8884f,2.8655f,2.8426f,2.8197f,2.7968f,2.7739f,
2.751f,2.7298f,2.7086f,2.6874f,2.6662f,2.645f,2.6238f,2.6026f,2.5814f,2.5602f,
2.539f,2.5173f,2.4956f,2.4739f,2.4522f,2.4305f,2.4088f,2.3871f,2.3654f,2.3437f,
2.322f,2.2971f,2.2722f,2.2473f,2.2224f,2.1975f,2.1726f,2.1477f,2.1228f,2.0979f,2.073f,
2.0494f,2.0258f,2.0022f,1.9786f,1.955f,1.9314f,1.9078f,1.8842f,1.8606f,
1.837f,1.811f,1.785f,1.759f,1.733f,1.707f,1.681f,1.655f,1.629f,
1.603f,1.577f,1.5564f,1.5358f,1.5152f,1.4946f,1.474f,1.4534f,
1.4328f,1.4122f,1.3916f,1.371f,1.3515f,1.332f,1.3125f,1.293f,
1.2735f,1.254f,1.2345f,1.215f,1.1955f,1.176f,1.1664f,1.1568f,
1.1472f,1.1376f,1.128f,1.1184f,1.1088f,1.0992f,1.0896f,1.08f,1.072f,1.064f,1.056f,1.048f,1.04f, 1.032f,1.024f ,1.016f,1.008f,1.0f,0.994f,0.988f,0.982f,0.976f,0.97f,0.964f,0.958f,0.952f,0.946f,
0.94f,0.9337f,0.9274f,0.9211f,0.9148f,0.9085f,0.9022f,0.8959f,0.8896f,0.8833f,0.877f,
0.872f,0.867f,0.862f,0.857f,0.852f,0.847f,0.842f,0.837f,0.832f,
0.827f,0.82515f,0.8233f,0.82145f,0.8196f,0.81775f,0.8159f,0.81405f,0.8122f,0.81035f,0.8085f,0.80665f,0.8048f,0.80295f,0.8011f,0.79925f,0.7974f,0.79555f,0.7937f,0.79185f,0.79f,
0.78935f,0.7887f,0.78805f,0.7874f,0.78675f,0.7861f,0.78545f,0.7848f,0.78415f,0.7835f,0.78285f,0.7822f,0.78155f,0.7809f,0.78025f,0.7796f,0.77895f,0.7783f,0.77765f,0.777f
}; /* All States */

        /// <summary>
        /// Dead-time table for kernels before 0x0e, in the same units as the microsecond result of
        /// CalcStateParameter. It is flat at both ends and is 0 at index 100.
        /// </summary>
        private static float[] InjectorDeadTimeCompensationTable = {
   -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f,
   -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f,
   -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f,
   -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f,
   -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f, -1835.94f,
   -1835.94f, -1804.69f, -1773.44f, -1742.19f, -1710.94f, -1679.69f, -1648.44f, -1617.19f, -1585.94f, -1554.69f,
   -1523.44f, -1492.19f, -1460.94f, -1429.69f, -1398.44f, -1367.19f, -1335.94f, -1304.69f, -1273.44f, -1242.19f,
   -1210.94f, -1175.78f, -1140.63f, -1105.47f, -1070.31f, -1035.16f, -1000, -964.84f, -929.69f, -894.53f,
   -859.38f, -828.13f, -796.88f, -765.62f, -734.37f, -703.13f, -671.87f, -640.62f, -609.37f, -578.12f,
   -546.87f, -492.19f, -437.5f, -382.81f, -328.12f, -273.44f, -218.75f, -164.06f, -109.37f, -54.69f,
   0, 11.72f, 23.44f, 35.16f, 46.88f, 58.59f, 70.31f, 82.03f, 93.75f, 105.47f,
   117.19f, 128.91f, 140.63f, 152.34f, 164.06f, 175.78f, 187.5f, 199.22f, 210.94f, 222.66f,
   234.37f, 242.19f, 250, 257.81f, 265.62f, 273.44f, 281.25f, 289.06f, 296.87f, 304.69f,
   312.5f, 320.31f, 328.12f, 335.94f, 343.75f, 351.56f, 359.38f, 367.19f, 375, 382.81f,
   390.63f, 398.44f, 406.25f, 414.06f, 421.88f, 429.69f, 437.5f, 445.31f, 453.13f, 460.94f,
   468.75f, 476.56f, 484.38f, 492.19f, 500, 507.81f, 515.63f, 523.44f, 531.25f, 539.06f,
   546.88f, 554.69f, 562.5f, 570.31f, 578.12f, 585.94f, 593.75f, 601.56f, 609.38f, 617.19f,
   625, 632.81f, 640.63f, 648.44f, 656.25f, 664.06f, 671.88f, 679.69f, 687.5f, 695.31f,
   703.13f, 710.94f, 718.75f, 726.56f, 734.37f, 742.19f, 750, 757.81f, 765.63f, 773.44f,
   781.25f, 789.06f, 796.88f, 804.69f, 812.5f, 820.31f, 828.13f, 835.94f, 843.75f, 851.56f,
   859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f,
   859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f,
   859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f,
   859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f,
   859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f,
   859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f, 859.38f
        };

        /// <summary>
        /// Dead-time table for kernel 0x0e and later. It is flat at 950 for low indexes and at 2280
        /// from index 200 up.
        /// </summary>
        private static float[] InjectorDeadTimeCompensationTableNew = {
   950, 950, 950, 950, 950, 950, 950, 950, 950, 950, 
 950, 950, 950, 950, 950, 950, 950, 950, 950, 950, 
 950, 950, 950, 950, 950, 950, 950, 950, 950, 950, 
 950, 950, 950, 950, 950, 950, 950, 950, 950, 950, 
 950, 950, 950, 950, 950, 950, 950, 950, 950, 950, 
 950, 953, 956, 959, 962, 965, 968, 971, 974, 977, 
 980, 985, 990, 995, 1000, 1005, 1010, 1015, 1020, 1025, 
 1030, 1032, 1034, 1036, 1038, 1040, 1042, 1044, 1046, 1048, 
 1050, 1058, 1066, 1074, 1082, 1090, 1098, 1106, 1114, 1122, 
 1130, 1140, 1150, 1160, 1170, 1180, 1190, 1200, 1210, 1220, 
 1230, 1239, 1248, 1257, 1266, 1275, 1284, 1293, 1302, 1311, 
 1320, 1326, 1332, 1338, 1344, 1350, 1356, 1362, 1368, 1374, 
 1380, 1385, 1390, 1395, 1400, 1405, 1410, 1415, 1420, 1425, 
 1430, 1435, 1440, 1445, 1450, 1455, 1460, 1465, 1470, 1475, 
 1480, 1485, 1490, 1495, 1500, 1505, 1510, 1515, 1520, 1525, 
 1530, 1537, 1544, 1551, 1558, 1565, 1572, 1579, 1586, 1593, 
 1600, 1605, 1610, 1615, 1620, 1625, 1630, 1635, 1640, 1645, 
 1650, 1655, 1660, 1665, 1670, 1675, 1680, 1685, 1690, 1695, 
 1700, 1708, 1716, 1724, 1732, 1740, 1748, 1756, 1764, 1772, 
 1780, 1830, 1880, 1930, 1980, 2030, 2080, 2130, 2180, 2230, 
 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 
 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 
 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 
 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 
 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 
 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280, 2280

};
        #endregion
    }
}
