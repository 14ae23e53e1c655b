using System;
using System.Collections.Generic;

namespace QuameZo.Calculator
{
    /// <summary>
    /// 记号的基类：记录在表达式中的位置、优先级、子记号个数和计算后的值
    /// </summary>
    public abstract class TokenRecord
    {
        /// <summary>
        /// 优先级，数值越大越先计算
        /// </summary>
        protected int m_Priority;
        /// <summary>
        /// 需要的子记号（操作数）个数
        /// </summary>
        protected int m_ChildCount;
        /// <summary>
        /// 子记号（操作数）
        /// </summary>
        public List<TokenRecord> ChildList = new List<TokenRecord>();
        /// <summary>
        /// 在表达式中的起始位置
        /// </summary>
        public int Index;
        /// <summary>
        /// 在表达式中的长度
        /// </summary>
        public int Length;
        /// <summary>
        /// 记号的值
        /// </summary>
        public object TokenValue;
        /// <summary>
        /// 记号值的类型
        /// </summary>
        public Type TokenValueType;

        public TokenRecord(int Index, int Length)
        {
            this.Index = Index;
            this.Length = Length;
            SetPriority();
            SetChildCount();
        }
        /// <summary>
        /// 优先级
        /// </summary>
        public int Priority
        {
            get { return m_Priority; }
        }
        /// <summary>
        /// 子记号个数
        /// </summary>
        public int ChildCount
        {
            get { return m_ChildCount; }
        }
        protected abstract void SetPriority();
        protected abstract void SetChildCount();
        /// <summary>
        /// 计算该记号的值
        /// </summary>
        public abstract void Execute();
        /// <summary>
        /// 以字符串形式取得计算结果
        /// </summary>
        public string GetValueString()
        {
            return TokenValue.ToString();
        }
    }
}
