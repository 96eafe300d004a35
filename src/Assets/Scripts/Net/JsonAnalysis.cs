/*
 * Fills an existing object graph from JSON text by reflection, using each target's current value
 * as the type template. GetValue reads one token and dispatches it. Objects go to SetProperty,
 * which recurses into each named property, and arrays go to SetArray. Scalars are converted to the
 * template's runtime type. Because the template is the current value, every property the JSON
 * names must already hold a non-null value.
 */
using Newtonsoft.Json;
using System.IO;
using System.Reflection;
using System;
using System.Collections;
using UnityEngine;


public class JsonAnalysis
{
    public JsonReader jsonReader;//对json数据进行读取
    //初始化 将字符串json数据赋值给JsonReader 
    public JsonAnalysis(string msg)
    {
        jsonReader = new JsonTextReader(new StringReader(msg));
    }




    //方法开始 传入一个类对象  给你序列化并返回这个对象
    public object GetValue(object obj)
    {
        //读取到的json数据看是什么类型
        jsonReader.Read();
        switch (jsonReader.TokenType)
        {
            //如果json数据是对象 按照对象操作
            case JsonToken.StartObject:
                return SetProperty(obj);
            //一般类型 按照一般类型
            case JsonToken.Integer:
            case JsonToken.Float:
            case JsonToken.String:
            case JsonToken.Boolean:
            case JsonToken.Date:
                return Convert.ChangeType(jsonReader.Value, obj.GetType());
            //如果是Array
            case JsonToken.StartArray:
                return SetArray(obj);
        }
        // Null, EndArray and other tokens give null; SetArray relies on this to detect the end of
        // an array.
        return null;
    }



    /// <summary>
    /// 设置属性
    /// </summary>
    /// <param name="obj"></param>
    private object SetProperty(object obj)
    {
        //读取数据
        while (jsonReader.Read())
        {
            switch (jsonReader.TokenType)
            {
                //如果是属性名
                case JsonToken.PropertyName:
                    //反射得到object对象的属性名 递归赋值，解析数据给该属性初始化
                    PropertyInfo info = null;
                    // Searches the runtime type and then each base type, matching the JSON name
                    // exactly among public instance properties.
                    for (Type type = obj.GetType(); info == null && type != null; type = type.BaseType)
                        info = type.GetProperty(jsonReader.Value.ToString(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (info == null)
                    {
                        // Unknown names are skipped together with their value, including nested
                        // objects and arrays.
                        jsonReader.Skip();
                        break;
                    }
                    object objValue = GetValue(info.GetValue(obj, null));
                    //属性赋值
                    info.SetValue(obj, objValue, null);
                    break;
                //如果是EndObject 当前Json数据片段结束 开启新的分析Json数据的回合——返回这个对象
                case JsonToken.EndObject:
                    return obj;
                default:
                    return obj;
            }
        }
        return obj;
    }

    /// <summary>
    /// 设置数组
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    private object SetArray(object obj)
    {
        //对象GetValue方法的获得
        MethodInfo methodGetItem = obj.GetType().GetMethod("GetValue", new Type[] { typeof(int) });
        //得到对象数组中的第一项，该项的类型为数组的元素类型
        object objItem = methodGetItem.Invoke(obj, new object[] { 0 });

        //设置ArrayList容器
        ArrayList list = new ArrayList();
        //数组的长度
        int objLength = (int)obj.GetType().GetProperty("Length").GetValue(obj, null);
        int index = 0;
        bool reading = true;
        while (reading)
        {
            object value = null;
            // Existing elements are parsed in place. Past the end, new objects come from the
            // parameterless constructor, and types without one, such as string, reuse the template
            // itself.
            if (index < objLength)
            {
                //数组中已有的项 直接解析
                value = GetValue(methodGetItem.Invoke(obj, new object[] { index }));
            }
            else
            {
                //获得构造方法 新建相应的对象再解析
                ConstructorInfo constructorInfo = objItem.GetType().GetConstructor(new Type[] { });
                if (constructorInfo != null)
                {
                    value = GetValue(constructorInfo.Invoke(null));
                }
                else
                {
                    value = GetValue(objItem);
                }
            }
            //数组结束
            if (jsonReader.TokenType == JsonToken.EndArray && value == null)
            {
                reading = false;
            }
            else
            {
                list.Add(value);
                index++;
            }
        }
        return list.ToArray(objItem.GetType());
    }
}
