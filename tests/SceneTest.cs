using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Each test starts afresh, with a new host and empty PlayerPrefs, and builds its objects and
    /// wires their fields as a scene would.
    /// </summary>
    public abstract class SceneTest
    {
        protected SceneTest()
        {
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt"));
            PlayerPrefs.DeleteAll();
            Host.Reset();
        }

        /// <summary>
        /// A script on a new object, with its fields set as the Inspector does, private ones too.
        /// </summary>
        protected static T Add<T>(string name, params (string field, object value)[] fields) where T : Component, new()
        {
            T script = new GameObject(name).AddComponent<T>();
            foreach (var (field, value) in fields)
            {
                Set(script, field, value);
            }
            return script;
        }

        /// <summary>
        /// A script of a type named at run time, put on the object as AddComponent does.
        /// </summary>
        protected static MonoBehaviour AddScript(GameObject target, Type script)
        {
            return (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(target, null);
        }

        protected static void Set(object target, string field, object value)
        {
            Field(target, field).SetValue(target, value);
        }

        protected static T Get<T>(object target, string field)
        {
            return (T)Field(target, field).GetValue(target);
        }

        private static FieldInfo Field(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        protected static Text NewText()
        {
            return new GameObject("Text").AddComponent<Text>();
        }

        protected static Button NewButton()
        {
            return new GameObject("Button").AddComponent<Button>();
        }

        protected static Slider NewSlider()
        {
            return new GameObject("Slider").AddComponent<Slider>();
        }

        protected static void Save(params string[] flags)
        {
            foreach (string flag in flags)
            {
                PlayerPrefs.SetFloat(flag, 1);
            }
        }
    }
}
