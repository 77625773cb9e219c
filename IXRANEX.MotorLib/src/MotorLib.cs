/*
 * A named collection of motors, kept in insertion order and in a dictionary keyed by each motor's
 * Name at the moment it was added.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.MotorLib
{
    public class MotorLib
    {   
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

        List<Motor> theMotorList = new List<Motor>();
        Dictionary<string, Motor> theMotorDict = new Dictionary<string, Motor>();
        public int MotorCount
        {
            get { return theMotorList.Count; }
        }

        public Motor[] GetMotorItems()
        {
            return theMotorList.ToArray();
        }

        public Motor GetMotor(int index)
        {
            if (index < 0 || index >= theMotorList.Count)
            {
                return null;
            }

            return theMotorList[index];
        }

        /// <summary>
        /// A null name makes ContainsKey throw rather than return null.
        /// </summary>
        public Motor GetMotor(string motorName)
        {
            if (theMotorDict.ContainsKey(motorName))
            {
                return theMotorDict[motorName];
            }
            else
            {
                return null; 
            }            
        }

        /// <summary>
        /// A motor whose Name is already present is skipped silently, so the first one added wins,
        /// and a null Name makes the dictionary throw. Renaming a motor after adding it does not
        /// change its dictionary key.
        /// </summary>
        public void AddMotor(Motor motor)
        {
            if (theMotorDict.ContainsKey(motor.Name) == false)
            {
                theMotorList.Add(motor);
                theMotorDict.Add(motor.Name, motor);                
            }            
        }
    }
}
