// Unity 引擎的替身（stand-in）：场景中的物体，只含脚本与宿主用到的成员。
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        // 现存的物体，Find 只在其中找启用的。
        private static readonly List<GameObject> 现存物体 = new List<GameObject>();
        private readonly List<MonoBehaviour> 组件 = new List<MonoBehaviour>();

        public string name;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            现存物体.Add(this);
        }

        public static GameObject Find(string name)
        {
            return 现存物体.Find(物体 => 物体.activeSelf && 物体.name == name);
        }

        /// <summary>
        /// Destroy here only drops the object from Find's list, at once; Unity destroys it and its
        /// components after the current Update loop.
        /// </summary>
        public static void Destroy(GameObject 物体)
        {
            现存物体.Remove(物体);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public MonoBehaviour AddComponent(Type 类型)
        {
            var 新组件 = (MonoBehaviour)Activator.CreateInstance(类型);
            新组件.gameObject = this;
            组件.Add(新组件);
            return 新组件;
        }

        public T GetComponent<T>()
        {
            return 组件.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return 组件.OfType<T>().ToArray();
        }
    }
}
