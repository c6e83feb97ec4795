/*
 * Loads a configuration file, checks the file's bytes against its signature with a validator, and
 * returns the first configuration entry that passes checks. The loader parses the file through a
 * nested resolver. That resolver sends component, resource, reference and validator lookups to the
 * engine set on this environment. When no engine is set or the engine finds nothing, it falls back
 * to base lookups or raises one of the two events. The engine, validator and log properties are
 * read during loading, so they must be assigned before the load call.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class 环境 : 环境基础, 环境接口
    {
        private 环境引擎接口 _临时;
        private 环境校验接口 _校验;
        private 环境日志接口 _日志;

        public event EventHandler<环境事件参数> 临时事件;

        protected void 临时调用(环境事件参数 临时参数)
        {
            // Copying the handler to a local first means that an unsubscribe between the null
            // check and the call cannot leave a null delegate to invoke.
            EventHandler<环境事件参数> 临时委托 = 临时事件;

            if (临时委托 != null)
            {
                临时委托(this, 临时参数);
            }
        }

        /// <summary>
        /// Internal wrapper so the nested resolver class can raise the event that only the
        /// protected method raises.
        /// </summary>
        internal void 临时调用2(环境事件参数 参数)
        {
            临时调用(参数);
        }

        public event EventHandler<加载配置事件参数> 临时加载完成;

        protected void 临时加载调用(加载配置事件参数 临时参数)
        {
            EventHandler<加载配置事件参数> 临时委托 = 临时加载完成;

            if (临时委托 != null)
            {
                临时委托(this, 临时参数);
            }
        }

        internal void 临时加载调用2(加载配置事件参数 参数)
        {
            临时加载调用(参数);
        }

        public 环境引擎接口 临时引擎
        {
            get
            {
                return _临时;
            }

            set
            {
                _临时 = value;
            }
        }

        public 环境校验接口 临时校验
        {
            get
            {
                return _校验;
            }

            set
            {
                _校验 = value;
            }
        }

        /// <summary>
        /// The getter never returns null on its own: an unset log is replaced with a shared empty
        /// instance on first read and kept.
        /// </summary>
        public 环境日志接口 临时日志
        {
            get
            {
                环境日志接口 临时变量 = _日志;

                if (临时变量 == null)
                {
                    _日志 = OCR设备.环境.空日志实例;
                }

                return _日志;
            }

            set
            {
                _日志 = value;
            }
        }

        /// <summary>
        /// Turns every exception from loading, including a missing path or a failed signature
        /// check, into false.
        /// </summary>
        public bool 临时初始化(string 配置路径, Type 临时类型 = null, object 参数 = null)
        {
            try
            {
                return 临时加载(配置路径, 临时类型, 参数) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public 配置结果 临时加载(string 配置路径, Type 临时类型 = null, object 参数 = null)
        {
            if (配置路径 == null)
            {
                throw new ArgumentNullException("configFilePath");
            }

            // The parser gets a resolver bound to this environment, so later lookups see the
            // engine and handlers as they stand now.
            自定义加载解析对象 配置 = new 自定义加载解析对象(new 加载参数(this, 临时类型, 参数));

            配置.加载(配置路径);

            环境校验接口 校验 = 临时校验;

            // The explicitly set validator takes priority; the one found by the parsed
            // configuration is used only when none is set.
            if (校验 == null)
            {
                校验 = 配置.校验器;
            }

            if (校验 == null)
            {
                throw 加载错误.缺少校验.创建异常(null);
            }

            _校验 = 配置.校验器;

            环境日志调用 日志调用 = new 环境日志调用();

            byte[] 数组 = 日志调用.读取文件(配置路径);

            配置校验.准备(校验, 临时类型);

            // The signature is checked over the raw file bytes, which are read separately from the
            // parse.
            if (!校验.验证(数组, 配置.签名))
            {
                throw 加载错误.校验失败.创建异常(null);
            }

            环境日志接口 日志 = 临时日志;

            List<加载结果> 集合 = new List<加载结果>();

            // The first candidate whose check succeeds is returned at once. Failures are kept only
            // to build the exception if none succeeds.
            foreach (配置结果 配置项 in 配置筛选.创建可选配置项序列(配置.配置项, 临时类型))
            {
                加载结果 结果 = 配置校验.检查(配置项, 日志, 临时类型, 参数);

                if (结果.成功())
                {
                    return 配置项;
                }

                集合.Add(结果);
            }

            // One failure rethrows that failure's own exception. Two or more are combined into one
            // exception. No candidates at all gives the no-usable-configuration error.
            if (集合.Count == 1)
            {
                throw 集合[0].创建异常(null);
            }

            if (集合.Count > 1)
            {
                throw 配置校验.多重加载异常(集合);
            }

            throw 加载错误.无可用配置.创建异常(null);
        }

        private sealed class 加载参数 : 解析基础, 加载解析接口, 环境引擎接口, 资源解析接口, 引用解析接口
        {
            private 环境 _环境;
            private Type _类型;
            private object _参数;

            public 加载参数(环境 所属环境, Type 类型, object 参数)
            {
                if (所属环境 == null)
                {
                    throw new ArgumentNullException(nameof(所属环境));
                }

                _环境 = 所属环境;
                _类型 = 类型;
                _参数 = 参数;
            }

            /// <summary>
            /// Lookup order is the environment's engine, then the base resolver. Only if both fail
            /// and a type was given is a new component built from the type name.
            /// </summary>
            public 引擎组件 解析组件(string 名称, string 类型名称)
            {
                环境引擎接口 引擎 = _环境.临时引擎;

                引擎组件 组件 = 引擎 != null ? 引擎.解析组件(名称) : null;

                if (组件 == null)
                {
                    组件 = 解析组件(名称);
                }

                if (组件 == null && _类型 != null)
                {
                    return 引擎工厂.创建(类型名称, _环境.临时日志, _类型, _参数);
                }

                return 组件;
            }

            public override 资源项 解析资源(string 名称)
            {
                环境引擎接口 引擎 = _环境.临时引擎;

                if (引擎 != null)
                {
                    return 引擎.解析资源(名称);
                }

                return base.解析资源(名称);
            }

            public override 引用项 解析引用(string 名称)
            {
                环境引擎接口 引擎 = _环境.临时引擎;

                if (引擎 != null)
                {
                    return 引擎.解析引用(名称);
                }

                return base.解析引用(名称);
            }

            /// <summary>
            /// Raises the environment's event and returns whatever a handler stored in the result.
            /// If no handler sets it, the result is returned as the event arguments hold it.
            /// </summary>
            public override 引擎组件 组件未找到(string 名称)
            {
                环境事件参数 事件参数 = new 环境事件参数(名称);

                _环境.临时调用2(事件参数);

                return 事件参数.结果;
            }

            /// <summary>
            /// The engine is asked first. The load event is raised only when the engine is missing
            /// or returns no validator.
            /// </summary>
            public override 环境校验接口 解析校验(string 名称)
            {
                环境校验接口 校验 = null;

                环境引擎接口 引擎 = _环境.临时引擎;

                if (引擎 != null)
                {
                    校验 = 引擎.获取校验(名称);
                }

                if (校验 == null)
                {
                    加载配置事件参数 事件参数 = new 加载配置事件参数(名称);

                    _环境.临时加载调用2(事件参数);

                    校验 = 事件参数.校验器;
                }

                return 校验;
            }
        }
    }
}
