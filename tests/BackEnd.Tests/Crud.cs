using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Base.Business;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The record job of a service, through its own methods: save new and existing, get by key, get all, search,
    /// search top, delete one and many, and the archive row of each save and delete.
    /// </summary>
    public static class Crud
    {
        /// <param name="service">the CSxxx service</param>
        /// <param name="make">a new entity whose text column holds the given text</param>
        /// <param name="archived">whether the service writes archive rows</param>
        /// <param name="linked">whether the text column is read from the linked row that make named, so that a save does not change it</param>
        public static void Check<TEntity>(object service, Func<string, TEntity> make, bool archived = true, bool linked = false) where TEntity : class
        {
            Type svc = service.GetType();
            string tag = "crud" + Guid.NewGuid().ToString("N").Substring(0, 10);
            object Call(string name, params object[] args)
            {
                MethodInfo m = svc.GetMethods().First(x => x.Name == name && x.GetParameters().Length == args.Length
                    && x.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
                try { return m.Invoke(service, args); } catch (TargetInvocationException e) { throw e.InnerException; }
            }
            MethodInfo byKey = svc.GetMethods().First(x => x.Name == "GetByPrimaryKey" && x.GetParameters().All(p => p.ParameterType != typeof(bool)));
            PropertyInfo[] keys = byKey.GetParameters().Skip(1).Select(p => typeof(TEntity).GetProperty(p.Name.Replace("_", ""))).ToArray();
            object[] Key(TEntity e) { return new object[] { 0 }.Concat(keys.Select(k => k.GetValue(e))).ToArray(); }
            TEntity Load(TEntity e) { try { return (TEntity)byKey.Invoke(service, Key(e)); } catch (TargetInvocationException x) { throw x.InnerException; } }
            bool Same(TEntity a, TEntity b) { return keys.All(k => Equals(k.GetValue(a), k.GetValue(b))); }

            TEntity first = (TEntity)Call("Save", 0, null, make(tag + " one"), "crud");
            PropertyInfo text = typeof(TEntity).GetProperties().First(p => p.PropertyType == typeof(string) && Equals(p.GetValue(first), tag + " one"));
            text.SetValue(first, tag + " first");
            Call("Save", 0, null, first, "crud");
            Assert.Equal(tag + (linked ? " one" : " first"), text.GetValue(Load(first)));
            TEntity second = (TEntity)Call("Save", 0, null, make(tag + " two"), "crud");
            TEntity third = (TEntity)Call("Save", 0, null, make(tag + " three"), "crud");

            Assert.Contains(((IEnumerable)Call("GetAll", 0)).Cast<TEntity>(), x => Same(x, second));
            TEntity[] found = ((IEnumerable)Call("GetSearch", 0, tag, 0, 0)).Cast<TEntity>().ToArray();
            Assert.Equal(3, found.Length);
            Assert.Single(((IEnumerable)Call("GetSearchTop", 0, tag, 1)).Cast<TEntity>());

            Call("Delete", 0, null, first);
            IList many = (IList)Activator.CreateInstance(svc.GetMethod("GetAll").ReturnType);
            many.Add(second);
            many.Add(third);
            Call("Delete", 0, null, many);
            Assert.Empty(((IEnumerable)Call("GetSearch", 0, tag, 0, 0)).Cast<object>());
            Assert.Null(text.GetValue(Load(first)));

            string type = typeof(TEntity).Name;
            int archives = new CSArchive().GetAll(0).Count(a => a.EntityType == type && a.EntityJSON.Contains(tag));
            Assert.Equal(archived ? 7 : 0, archives);
        }
    }
}
