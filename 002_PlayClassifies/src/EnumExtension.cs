/*
 * Reads the Description attribute text off an enum value's field through reflection, giving an
 * empty string when the value names no field or carries no such attribute.
 */
using System;

namespace PlayClassifies
{
    public static class EnumExtension
    {
        public static string GetDescription(this Enum em)
        {
            System.Reflection.FieldInfo f = em.GetType().GetField(em.ToString());
            if (f == null)//不存在  
                return string.Empty;
            object[] objs = f.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);//返回DescriptionAttribute类的数组  
            string rt = string.Empty;
            // With several attributes the loop keeps the last one's text.
            foreach (object obj in objs)
                rt = ((System.ComponentModel.DescriptionAttribute)obj).Description;
            return rt;
        }
    }
}
