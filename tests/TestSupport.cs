using System;
using System.Reflection;
using Xunit;

// The forms share one WinForms driver under Mono: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORVENOR.Tests
{
    static class Reach
    {
        /// <summary>A private field of the program's own object, as the designer declares it.</summary>
        public static T Field<T>(object owner, string name)
        {
            var type = owner.GetType();
            while (type != null)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
                type = type.BaseType;
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Clicks the window's button of that name.</summary>
        public static void Click(object owner, string name)
        {
            Field<Telerik.WinControls.UI.RadButton>(owner, name).PerformClick();
        }
    }
}
