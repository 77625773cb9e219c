/*
 * Keeps motor libraries in creation order and by name, and creates each name at most once.
 */
using System;
using System.Collections.Generic;


namespace IXRANEX.MotorLib
{
    public class MotorLibManager
    {
        List<MotorLib> theMotorLibList = new List<MotorLib>();
        Dictionary<string, MotorLib> theMotorLibDict = new Dictionary<string, MotorLib>();
        
        public int MotorLibCount
        {
            get { return theMotorLibList.Count; }
        }

        public MotorLib[] GetMotorLibItems()
        {
            return theMotorLibList.ToArray();
        }

        /// <summary>
        /// An index outside the list returns null instead of throwing.
        /// </summary>
        public MotorLib GetMotorLib(int index)
        {
            if (index < 0 || index >= theMotorLibList.Count)
            {
                return null;
            }

            return theMotorLibList[index];
        }

        public MotorLib GetMotorLib(string motorLibName)
        {
            if (theMotorLibDict.ContainsKey(motorLibName))
            {
                return theMotorLibDict[motorLibName];
            }
            else
            {
                return null;
            }            
        }

        /// <summary>
        /// Get-or-create: an existing name returns the same MotorLib unchanged, so calling twice
        /// with "A" leaves MotorLibCount at 1. A null name throws at ContainsKey before anything is
        /// added.
        /// </summary>
        public MotorLib CreateMotorLib(string motorLibName)
        {
            if (theMotorLibDict.ContainsKey(motorLibName))
            {
                return theMotorLibDict[motorLibName];
            }

            MotorLib motorLib = new MotorLib();
            motorLib.Name = motorLibName;

            theMotorLibDict.Add(motorLibName, motorLib);
            theMotorLibList.Add(motorLib);

            return motorLib;
        }
    }
}
