/*
 * Builds nonlinear expressions as trees of _ExprTree nodes, with GRBNLExpr as a thin wrapper that
 * holds the root. Factory methods and implicit conversions turn constants, variables, linear
 * expressions and quadratic expressions into leaves. The static functions and arithmetic operators
 * combine existing roots into new parent nodes. The comparison operators evaluate nothing; they
 * package an expression, an optional right-hand constant and a sense into a GRBTempNLConstr. Trees
 * can also be flattened to and rebuilt from an array form, and ToString prints them in infix.
 */
using System;
using System.Collections.Generic;

namespace Gurobi
{
    [CLSCompliant(true)]
    public class GRBNLExpr
    {
        internal GRBNLExpr (_ExprTree root)
        {
            _root = root;
        }

        /// <summary>
        /// Every builder below reads its operands' Root to place them as children of the node it
        /// creates.
        /// </summary>
        internal _ExprTree Root { get => _root; set => _root = value; }

        public static GRBNLExpr FromConstant (double arg) {
            return new GRBNLExpr(_ExprTree.FromConstant(arg));
         }

        public static GRBNLExpr FromVar (GRBVar arg) {
            return new GRBNLExpr(_ExprTree.FromVar(arg));
        }

        public static GRBNLExpr FromLinExpr (GRBLinExpr arg) {
            return new GRBNLExpr(_ExprTree.FromLinExpr(arg));
         }

        public static GRBNLExpr FromQuadExpr (GRBQuadExpr arg) {
            return new GRBNLExpr(_ExprTree.FromQuadExpr(arg));
         }

        /// <summary>
        /// Produces a single PLUS node whose children are all argument roots in argument order,
        /// rather than a chain of binary additions. With no arguments the node gets an empty child
        /// list, and a null element in args throws NullReferenceException when its Root is read.
        /// </summary>
        public static GRBNLExpr FromPlus (params GRBNLExpr[] args) {
            List<object> argList = new List<object>(args.Length);
            for (int i = 0; i < args.Length; i++) argList.Add(args[i].Root);
            return new GRBNLExpr(new _ExprTree(_OpCode.PLUS, argList));
        }

        /// <summary>
        /// Same shape as FromPlus but with a MULTIPLY node, e.g. FromMultiply(a, b, c) yields one
        /// node with three children.
        /// </summary>
        public static GRBNLExpr FromMultiply (params GRBNLExpr[] args) {
            List<object> argList = new List<object>(args.Length);
            for (int i = 0; i < args.Length; i++) argList.Add(args[i].Root);
            return new GRBNLExpr(new _ExprTree(_OpCode.MULTIPLY, argList));
       }

        public static GRBNLExpr Sqrt (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromSqrt(arg.Root));
        }

        public static GRBNLExpr Sin (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromSin(arg.Root));
        }

        public static GRBNLExpr Cos (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromCos(arg.Root));
        }

        public static GRBNLExpr Tan (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromTan(arg.Root));
        }

        public static GRBNLExpr Exp (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromExp(arg.Root));
        }

        public static GRBNLExpr Log (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromLog(arg.Root));
         }

        public static GRBNLExpr Log2 (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromLog2(arg.Root));
        }

        public static GRBNLExpr Log10 (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromLog10(arg.Root));
         }

        public static GRBNLExpr Logistic (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromLogistic(arg.Root));
        }

        public static GRBNLExpr Tanh (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromTanh(arg.Root));
        }

        public static GRBNLExpr Square (GRBNLExpr arg) {
            return new GRBNLExpr(_ExprTree.FromSquare(arg.Root));
        }

        public static GRBNLExpr Signpow (GRBNLExpr @base, GRBNLExpr exponent) {
            return new GRBNLExpr(_ExprTree.FromSignpow(@base.Root, exponent.Root));
        }

        public static GRBNLExpr Pow (GRBNLExpr @base, GRBNLExpr exponent) {
            return new GRBNLExpr(_ExprTree.FromPow(@base.Root, exponent.Root));
        }

        /// <summary>
        /// An exponent of exactly 2 is built as a square node instead of a power node. For example,
        /// Pow(x, 2) yields FromSquare(x), while Pow(x, 3) or Pow(x, 2.0000001) yield FromPow with
        /// a constant leaf of 3 or 2.0000001 as the exponent.
        /// </summary>
        public static GRBNLExpr Pow (GRBNLExpr @base, double exponent) {
            if (exponent == 2)
               return new GRBNLExpr(_ExprTree.FromSquare(@base.Root));
            else
               return new GRBNLExpr(_ExprTree.FromPow(@base.Root, _ExprTree.FromConstant(exponent)));
         }

        /// <summary>
        /// The constant base becomes a constant leaf; unlike the double-exponent overload, no
        /// shortcut for a particular value applies.
        /// </summary>
        public static GRBNLExpr Pow (double @base, GRBNLExpr exponent) {
            return new GRBNLExpr(_ExprTree.FromPow(_ExprTree.FromConstant(@base), exponent.Root));
         }


        /// <summary>
        /// These implicit conversions let double, GRBVar, GRBLinExpr and GRBQuadExpr values appear
        /// directly as operands of the operators and functions here, each becoming a single leaf
        /// through the matching From method.
        /// </summary>
        public static implicit operator GRBNLExpr(double a)
        {
            return GRBNLExpr.FromConstant(a);
        }

        public static implicit operator GRBNLExpr(GRBVar var)
        {
            return GRBNLExpr.FromVar(var);
        }

        public static implicit operator GRBNLExpr(GRBLinExpr le) {
            return GRBNLExpr.FromLinExpr(le);
        }

        public static implicit operator GRBNLExpr(GRBQuadExpr qe) {
            return GRBNLExpr.FromQuadExpr(qe);
        }


        /// <summary>
        /// Binary operators build a new node from both operand roots through _ExprTree, and the
        /// result wraps that node.
        /// </summary>
        public static GRBNLExpr operator +(GRBNLExpr expr1, GRBNLExpr expr2)
        {
            return new GRBNLExpr(_ExprTree.FromPlus(expr1.Root, expr2.Root));
         }

        public static GRBNLExpr operator -(GRBNLExpr expr1, GRBNLExpr expr2)
        {
            return new GRBNLExpr(_ExprTree.FromMinus(expr1.Root, expr2.Root));
         }

        public static GRBNLExpr operator -(GRBNLExpr expr)
        {
            return new GRBNLExpr(_ExprTree.FromUminus(expr.Root));
         }

        public static GRBNLExpr operator *(GRBNLExpr expr1, GRBNLExpr expr2)
        {
            return new GRBNLExpr(_ExprTree.FromMultiply(expr1.Root, expr2.Root));
         }

        public static GRBNLExpr operator /(GRBNLExpr expr1, GRBNLExpr expr2)
        {
            return new GRBNLExpr(_ExprTree.FromDivide(expr1.Root, expr2.Root));
        }

        /// <summary>
        /// With expressions on both sides the constraint stores lhs - rhs and leaves rhs as
        /// GRBTempNLConstr initializes it, so x &lt;= y becomes x - y with sense LESS_EQUAL.
        /// </summary>
        public static GRBTempNLConstr operator <=(GRBNLExpr lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmpConstr = new GRBTempNLConstr ();
            tmpConstr.expr = lhs - rhs;
            tmpConstr.sense = GRB.LESS_EQUAL;
            return tmpConstr;
        }

        /// <summary>
        /// With a constant on the right, the expression and the constant are stored separately
        /// without subtraction: e &lt;= 5 stores expr e, rhs 5 and sense LESS_EQUAL.
        /// </summary>
        public static GRBTempNLConstr operator <=(GRBNLExpr lhs, double rhs)
        {
            GRBTempNLConstr tmpConstr = new GRBTempNLConstr ();
            tmpConstr.expr = lhs;
            tmpConstr.rhs = rhs;
            tmpConstr.sense = GRB.LESS_EQUAL;
            return tmpConstr;
        }

        /// <summary>
        /// A constant on the left is moved to rhs and the sense is flipped, so 5 &lt;= e is stored
        /// as e &gt;= 5.
        /// </summary>
        public static GRBTempNLConstr operator <=(double lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmpConstr = new GRBTempNLConstr ();
            tmpConstr.expr = rhs;
            tmpConstr.rhs = lhs;
            tmpConstr.sense = GRB.GREATER_EQUAL;
            return tmpConstr;
        }

        public static GRBTempNLConstr operator >=(GRBNLExpr lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmpConstr = new GRBTempNLConstr ();
            tmpConstr.expr = lhs - rhs;
            tmpConstr.sense = GRB.GREATER_EQUAL;
            return tmpConstr;
        }

        public static GRBTempNLConstr operator >=(GRBNLExpr lhs, double rhs)
        {
            GRBTempNLConstr tmpConstr = new GRBTempNLConstr ();
            tmpConstr.expr = lhs;
            tmpConstr.rhs = rhs;
            tmpConstr.sense = GRB.GREATER_EQUAL;
            return tmpConstr;
        }

        /// <summary>
        /// Mirror of the flip above: 5 &gt;= e is stored as e &lt;= 5.
        /// </summary>
        public static GRBTempNLConstr operator >=(double lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmpConstr = new GRBTempNLConstr ();
            tmpConstr.expr = rhs;
            tmpConstr.rhs = lhs;
            tmpConstr.sense = GRB.LESS_EQUAL;
            return tmpConstr;
        }

        public static GRBTempNLConstr operator ==(GRBNLExpr lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmpConstr = new GRBTempNLConstr ();
            tmpConstr.expr = lhs - rhs;
            tmpConstr.sense = GRB.EQUAL;
            return tmpConstr;
        }

        public static GRBTempNLConstr operator ==(GRBNLExpr lhs, double rhs)
        {
            GRBTempNLConstr tmpConstr = new GRBTempNLConstr ();
            tmpConstr.expr = lhs;
            tmpConstr.rhs = rhs;
            tmpConstr.sense = GRB.EQUAL;
            return tmpConstr;
        }

        /// <summary>
        /// Equality needs no flip, so 5 == e and e == 5 give the same stored fields.
        /// </summary>
        public static GRBTempNLConstr operator ==(double lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmpConstr = new GRBTempNLConstr ();
            tmpConstr.expr = rhs;
            tmpConstr.rhs = lhs;
            tmpConstr.sense = GRB.EQUAL;
            return tmpConstr;
        }

        /// <summary>
        /// C# requires a != overload for each == overload, so these are declared, and each throws
        /// InvalidOperationException when called.
        /// </summary>
        public static GRBTempNLConstr operator !=(GRBNLExpr lhs, GRBNLExpr rhs) {
            throw new InvalidOperationException();
        }

        public static GRBTempNLConstr operator !=(GRBNLExpr lhs, double rhs) {
            throw new InvalidOperationException();
        }

        public static GRBTempNLConstr operator !=(double lhs, GRBNLExpr rhs) {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Delegates to the root, which fills the three out arrays; FromArrayRepr accepts the same
        /// three arrays to rebuild a tree.
        /// </summary>
        public void ToArrayRepr (out int[] opcode, out object[] data, out int[] parent) {
            _root.ToArrayRepr (out opcode, out data, out parent);
        }

        public static GRBNLExpr FromArrayRepr (int[] opcode, object[] data, int[] parent) {
            return new GRBNLExpr(_ExprTree.FromArrayRepr (opcode, data, parent));
        }


        /// <summary>
        /// Wraps the existing _root in a new GRBNLExpr without calling any _ExprTree method.
        /// </summary>
        public GRBNLExpr Copy () {
            return new GRBNLExpr(_root);
        }

        /// <summary>
        /// Delegates formatting to the root's infix printer.
        /// </summary>
        public override String ToString () {
            return _root.ToInfixString ();
        }


        private _ExprTree _root;
    }
}
