/*
 * Holds a motor's parameters in two views: a list in registration order, reached by index, and a
 * dictionary keyed by parameter ID. Subclasses fill both through AddParam and fill a separate
 * display-order ID list.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.MotorLib
{
    public class Motor
    {
        public Motor()
        {
        }

        string name = "";
        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        string text = "";
        public string Text
        {
            set { text = value; }
            get { return text; }
        }

        string note = "";
        public string Note
        {
            set { note = value; }
            get { return note; }
        }

        string motorClassName = "";
        public string MotorClassName
        {
            set { motorClassName = value; }
            get { return motorClassName; }
        }

        /// <summary>
        /// Filled by subclasses. GetParamIDList hands out a copy, and Clear leaves this list
        /// untouched.
        /// </summary>
        protected List<uint> theParamIDList = new List<uint>();

        public uint[] GetParamIDList()
        {
            return theParamIDList.ToArray();
        }

        List<MotorParam> theParamList = new List<MotorParam>();
        Dictionary<uint, MotorParam> theParamDict = new Dictionary<uint, MotorParam>();

        public int GetParamCount()
        {
            return theParamList.Count;
        }

        public MotorParam GetParamByIndex(int index)
        {
            if (index < 0 || index >= theParamList.Count)
            {
                return null;
            }

            return theParamList[index];
        }

        public MotorParam GetParamByID(uint id)
        {
            if (theParamDict.ContainsKey(id))
            {
                return theParamDict[id];
            }

            return null;
        }

        /// <summary>
        /// The list keeps every added parameter, duplicates included, but the dictionary keeps only
        /// the first one per ID, so GetParamCount can exceed the number of distinct IDs.
        /// </summary>
        protected void AddParam(MotorParam param)
        {
            theParamList.Add(param);

            if (theParamDict.ContainsKey(param.ID) == false)
            {
                theParamDict.Add(param.ID, param);
            }
        }

        public void Clear()
        {
            theParamList.Clear();
            theParamDict.Clear();
        }
    }
}
