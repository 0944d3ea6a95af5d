// Part of libsolvetia.so, the stand-in for the native solver library (see solvetia.h): attributes.
// The attribute table (type, element class, settable), typed get/set of model, element and list
// attributes, input attributes stored in the model, statistics computed from the model, solution
// attributes read from Model::sol, and the JSON solution text.
#include "solvetia.h"

#include <algorithm>
#include <cmath>
#include <cstdlib>
#include <cstring>
#include <strings.h>

namespace {

enum { CHAR, INT, DBL, STR };   // datatype codes of GRBgetattrinfo

struct Attr {
  const char *name;
  int type, cls, settable;     // cls: 0 model, 1 var, 2 constr, 3 SOS, 4 qconstr, 5 genconstr, 6 nlconstr
};

// Every attribute the library names but the batch ones. LicenseExpiration, ObjNVal and VarPreStat
// have setters in the wrapper but are results: they are not settable here.
const Attr table[] = {
  {"BoundSVio", 2, 0, 0}, {"BoundSVioSum", 2, 0, 0}, {"BoundVio", 2, 0, 0},
  {"BoundVioSum", 2, 0, 0}, {"ComplVio", 2, 0, 0}, {"ComplVioSum", 2, 0, 0},
  {"ConstrResidual", 2, 0, 0}, {"ConstrResidualSum", 2, 0, 0}, {"ConstrSResidual", 2, 0, 0},
  {"ConstrSResidualSum", 2, 0, 0}, {"ConstrSVio", 2, 0, 0}, {"ConstrSVioSum", 2, 0, 0},
  {"ConstrVio", 2, 0, 0}, {"ConstrVioSum", 2, 0, 0}, {"DNumNZs", 2, 0, 0},
  {"DualResidual", 2, 0, 0}, {"DualResidualSum", 2, 0, 0}, {"DualSResidual", 2, 0, 0},
  {"DualSResidualSum", 2, 0, 0}, {"DualSVio", 2, 0, 0}, {"DualSVioSum", 2, 0, 0},
  {"DualVio", 2, 0, 0}, {"DualVioSum", 2, 0, 0}, {"FarkasProof", 2, 0, 0}, {"IntVio", 2, 0, 0},
  {"IntVioSum", 2, 0, 0}, {"IterCount", 2, 0, 0}, {"Kappa", 2, 0, 0}, {"KappaExact", 2, 0, 0},
  {"MaxBound", 2, 0, 0}, {"MaxCoeff", 2, 0, 0}, {"MaxMemUsed", 2, 0, 0}, {"MaxObjCoeff", 2, 0, 0},
  {"MaxQCCoeff", 2, 0, 0}, {"MaxQCLCoeff", 2, 0, 0}, {"MaxQCRHS", 2, 0, 0},
  {"MaxQObjCoeff", 2, 0, 0}, {"MaxRHS", 2, 0, 0}, {"MaxVio", 2, 0, 0}, {"MemUsed", 2, 0, 0},
  {"MinBound", 2, 0, 0}, {"MinCoeff", 2, 0, 0}, {"MinObjCoeff", 2, 0, 0}, {"MinQCCoeff", 2, 0, 0},
  {"MinQCLCoeff", 2, 0, 0}, {"MinQCRHS", 2, 0, 0}, {"MinQObjCoeff", 2, 0, 0}, {"MinRHS", 2, 0, 0},
  {"MIPGap", 2, 0, 0}, {"NodeCount", 2, 0, 0}, {"ObjBound", 2, 0, 0}, {"ObjBoundC", 2, 0, 0},
  {"ObjCon", 2, 0, 1}, {"ObjNAbsTol", 2, 0, 1}, {"ObjNCon", 2, 0, 1}, {"ObjNRelTol", 2, 0, 1},
  {"ObjNVal", 2, 0, 0}, {"ObjNWeight", 2, 0, 1}, {"ObjPassNIterCount", 2, 0, 0},
  {"ObjPassNMIPGap", 2, 0, 0}, {"ObjPassNNodeCount", 2, 0, 0}, {"ObjPassNObjBound", 2, 0, 0},
  {"ObjPassNObjVal", 2, 0, 0}, {"ObjPassNOpenNodeCount", 2, 0, 0}, {"ObjPassNRuntime", 2, 0, 0},
  {"ObjPassNWork", 2, 0, 0}, {"ObjVal", 2, 0, 0}, {"OpenNodeCount", 2, 0, 0},
  {"PDHGIterCount", 2, 0, 0}, {"PoolNBoundVio", 2, 0, 0}, {"PoolNBoundVioSum", 2, 0, 0},
  {"PoolNConstrVio", 2, 0, 0}, {"PoolNConstrVioSum", 2, 0, 0}, {"PoolNIntVio", 2, 0, 0},
  {"PoolNIntVioSum", 2, 0, 0}, {"PoolNMaxVio", 2, 0, 0}, {"PoolNObjVal", 2, 0, 0},
  {"PoolObjBound", 2, 0, 0}, {"PoolObjVal", 2, 0, 0}, {"Runtime", 2, 0, 0},
  {"ScenNObjBound", 2, 0, 0}, {"ScenNObjVal", 2, 0, 0}, {"Work", 2, 0, 0},
  {"BarIterCount", 1, 0, 0}, {"BarStatus", 1, 0, 0}, {"BoundSVioIndex", 1, 0, 0},
  {"BoundVioIndex", 1, 0, 0}, {"ComplVioIndex", 1, 0, 0}, {"ConcurrentWinMethod", 1, 0, 0},
  {"ConstrResidualIndex", 1, 0, 0}, {"ConstrSResidualIndex", 1, 0, 0},
  {"ConstrSVioIndex", 1, 0, 0}, {"ConstrVioIndex", 1, 0, 0}, {"DualResidualIndex", 1, 0, 0},
  {"DualSResidualIndex", 1, 0, 0}, {"DualSVioIndex", 1, 0, 0}, {"DualVioIndex", 1, 0, 0},
  {"Fingerprint", 1, 0, 0}, {"IISMinimal", 1, 0, 0}, {"IntVioIndex", 1, 0, 0},
  {"IsConvex", 1, 0, 0}, {"IsMIP", 1, 0, 0}, {"IsMultiObj", 1, 0, 0}, {"IsNLP", 1, 0, 0},
  {"IsQCP", 1, 0, 0}, {"IsQP", 1, 0, 0}, {"LicenseExpiration", 1, 0, 0}, {"ModelSense", 1, 0, 1},
  {"NLBarIterCount", 1, 0, 0}, {"NumBinVars", 1, 0, 0}, {"NumConstrs", 1, 0, 0},
  {"NumGenConstrs", 1, 0, 0}, {"NumIntVars", 1, 0, 0}, {"NumNLConstrs", 1, 0, 0},
  {"NumNZs", 1, 0, 0}, {"NumObj", 1, 0, 1}, {"NumObjPasses", 1, 0, 0}, {"NumPWLObjVars", 1, 0, 0},
  {"NumQCNZs", 1, 0, 0}, {"NumQConstrs", 1, 0, 0}, {"NumQNZs", 1, 0, 0}, {"NumScenarios", 1, 0, 1},
  {"NumSOS", 1, 0, 0}, {"NumStart", 1, 0, 1}, {"NumVars", 1, 0, 0}, {"ObjNPass", 1, 0, 0},
  {"ObjNPriority", 1, 0, 1}, {"ObjPassNStatus", 1, 0, 0}, {"PoolNBoundVioIndex", 1, 0, 0},
  {"PoolNConstrVioIndex", 1, 0, 0}, {"PoolNIntVioIndex", 1, 0, 0}, {"PreCrossoverStatus", 1, 0, 0},
  {"SolCount", 1, 0, 0}, {"Status", 1, 0, 0}, {"TuneResultCount", 1, 0, 0}, {"ModelName", 3, 0, 1},
  {"ObjNName", 3, 0, 1}, {"ScenNName", 3, 0, 1}, {"VType", 0, 1, 1}, {"BarX", 2, 1, 0},
  {"LB", 2, 1, 1}, {"Obj", 2, 1, 1}, {"ObjN", 2, 1, 1}, {"PoolNX", 2, 1, 0},
  {"PreCrossoverX", 2, 1, 0}, {"PreFixVal", 2, 1, 0}, {"PStart", 2, 1, 1}, {"RC", 2, 1, 0},
  {"SALBLow", 2, 1, 0}, {"SALBUp", 2, 1, 0}, {"SAObjLow", 2, 1, 0}, {"SAObjUp", 2, 1, 0},
  {"SAUBLow", 2, 1, 0}, {"SAUBUp", 2, 1, 0}, {"ScenNLB", 2, 1, 1}, {"ScenNObj", 2, 1, 1},
  {"ScenNUB", 2, 1, 1}, {"ScenNX", 2, 1, 0}, {"Start", 2, 1, 1}, {"UB", 2, 1, 1},
  {"UnbdRay", 2, 1, 0}, {"VarHintVal", 2, 1, 1}, {"X", 2, 1, 0}, {"Xn", 2, 1, 0},
  {"BranchPriority", 1, 1, 1}, {"IISLB", 1, 1, 0}, {"IISLBForce", 1, 1, 1}, {"IISUB", 1, 1, 0},
  {"IISUBForce", 1, 1, 1}, {"Partition", 1, 1, 1}, {"PoolIgnore", 1, 1, 1}, {"PWLObjCvx", 1, 1, 0},
  {"VarHintPri", 1, 1, 1}, {"VarPreStat", 1, 1, 0}, {"VBasis", 1, 1, 1}, {"VarName", 3, 1, 1},
  {"VTag", 3, 1, 1}, {"Sense", 0, 2, 1}, {"BarPi", 2, 2, 0}, {"DStart", 2, 2, 1},
  {"FarkasDual", 2, 2, 0}, {"Pi", 2, 2, 0}, {"PreCrossoverPi", 2, 2, 0}, {"RHS", 2, 2, 1},
  {"SARHSLow", 2, 2, 0}, {"SARHSUp", 2, 2, 0}, {"ScenNRHS", 2, 2, 1}, {"Slack", 2, 2, 0},
  {"CBasis", 1, 2, 1}, {"IISConstr", 1, 2, 0}, {"IISConstrForce", 1, 2, 1}, {"Lazy", 1, 2, 1},
  {"ConstrName", 3, 2, 1}, {"CTag", 3, 2, 1}, {"IISSOS", 1, 3, 0}, {"IISSOSForce", 1, 3, 1},
  {"QCSense", 0, 4, 1}, {"QCPi", 2, 4, 0}, {"QCRHS", 2, 4, 1}, {"QCSlack", 2, 4, 0},
  {"IISQConstr", 1, 4, 0}, {"IISQConstrForce", 1, 4, 1}, {"QCName", 3, 4, 1}, {"QCTag", 3, 4, 1},
  {"FuncPieceError", 2, 5, 1}, {"FuncPieceLength", 2, 5, 1}, {"FuncPieceRatio", 2, 5, 1},
  {"FuncNonlinear", 1, 5, 1}, {"FuncPieces", 1, 5, 1}, {"GenConstrType", 1, 5, 0},
  {"IISGenConstr", 1, 5, 0}, {"IISGenConstrForce", 1, 5, 1}, {"GenConstrName", 3, 5, 1},
  {"NLCSense", 0, 6, 1}, {"NLCRHS", 2, 6, 1}, {"NLCSlack", 2, 6, 0}, {"IISNLConstr", 1, 6, 0},
  {"IISNLConstrForce", 1, 6, 1}, {"NLCName", 3, 6, 1}, {"NLCTag", 3, 6, 1}
};

typedef std::map<std::string, double> NumMap;
typedef std::map<std::string, std::string> StrMap;

struct Val {                   // one attribute value: chars and ints travel as doubles
  double d = 0;
  std::string s;
};

const Attr *find_attr(const char *name) {
  if (!name) return nullptr;
  for (const Attr &a : table)
    if (!strcasecmp(a.name, name)) return &a;
  return nullptr;
}

bool is(const Attr *a, const char *name) {
  return !strcmp(a->name, name);
}

int na(const Attr *a) {
  return error(DATA_NOT_AVAILABLE, "Unable to retrieve attribute '%s'", a->name);
}

int bad_index(const Attr *a, int i) {
  return error(INDEX_OUT_OF_RANGE, "Index %d out of range for attribute '%s'", i, a->name);
}

// Element i of v, or DATA_NOT_AVAILABLE.
int from(const Attr *a, const std::vector<double> &v, int i, Val &out) {
  if (i < 0 || i >= (int)v.size()) return na(a);
  out.d = v[i];
  return 0;
}

int from(const Attr *a, const std::vector<int> &v, int i, Val &out) {
  if (i < 0 || i >= (int)v.size()) return na(a);
  out.d = v[i];
  return 0;
}

int count(Model *m, int cls) {
  switch (cls) {
    case 1: return (int)m->vars.size();
    case 2: return (int)m->constrs.size();
    case 3: return (int)m->sos.size();
    case 4: return (int)m->qconstrs.size();
    case 5: return (int)m->genconstrs.size();
    case 6: return (int)m->nlconstrs.size();
  }
  return 0;
}

int updated(Model *m, int k) {        // items of class k + 1 at the last update, still present
  return std::min(m->updated[k], count(m, k + 1));
}

// The stored-attribute maps of element i of class cls (str is NULL for SOS).
void maps(Model *m, int cls, int i, NumMap **num, StrMap **str) {
  *str = nullptr;
  switch (cls) {
    case 1: *num = &m->vars[i].num; *str = &m->vars[i].str; break;
    case 2: *num = &m->constrs[i].num; *str = &m->constrs[i].str; break;
    case 3: *num = &m->sos[i].num; break;
    case 4: *num = &m->qconstrs[i].num; *str = &m->qconstrs[i].str; break;
    case 5: *num = &m->genconstrs[i].num; *str = &m->genconstrs[i].str; break;
    default: *num = &m->nlconstrs[i].num; *str = &m->nlconstrs[i].str; break;
  }
}

// Default of a stored element attribute never set: the Func* ones follow the model's parameters.
double def(Model *m, const Attr *a) {
  std::string n = a->name;
  if (n.size() > 5 && n.compare(n.size() - 5, 5, "Force") == 0) return -1;
  if (n == "PStart" || n == "DStart" || n == "VarHintVal") return UNDEF;
  if (n.compare(0, 4, "Func") == 0) return getd(m->env, a->name);
  return 0;
}

int sel(Model *m, const char *param) {
  return geti(m->env, param);
}

// ---- statistics ----

struct Range {                // smallest and largest nonzero finite absolute value
  double lo = 0, hi = 0;
  void add(double v) {
    v = std::fabs(v);
    if (v == 0 || v >= BIG) return;
    if (hi == 0 || v < lo) lo = v;
    hi = std::max(hi, v);
  }
};

void hash(unsigned &h, const void *p, size_t n) {   // FNV-1a
  for (size_t k = 0; k < n; k++) h = (h ^ ((const unsigned char *)p)[k]) * 16777619u;
}

template <class T> void hash(unsigned &h, T v) {
  hash(h, &v, sizeof v);
}

int fingerprint(Model *m) {
  unsigned h = 2166136261u;
  int n = updated(m, 0);
  for (int j = 0; j < n; j++) {
    const Var &v = m->vars[j];
    hash(h, v.lb);
    hash(h, v.ub);
    hash(h, v.vtype);
    for (double c : v.obj) hash(h, c);
  }
  for (int i = 0; i < updated(m, 1); i++) {
    const Constr &c = m->constrs[i];
    for (auto &t : c.row) {
      hash(h, t.first);
      hash(h, t.second);
    }
    hash(h, c.sense);
    hash(h, c.rhs);
  }
  for (size_t t = 0; t < m->qval.size(); t++) {
    hash(h, m->qrow[t]);
    hash(h, m->qcol[t]);
    hash(h, m->qval[t]);
  }
  for (int k = 0; k < updated(m, 2); k++) {
    hash(h, m->sos[k].type);
    for (int j : m->sos[k].ind) hash(h, j);
  }
  for (int k = 0; k < updated(m, 3); k++) {
    const QConstr &q = m->qconstrs[k];
    for (auto &t : q.lin) hash(h, t.second);
    for (double v : q.qval) hash(h, v);
    hash(h, q.sense);
    hash(h, q.rhs);
  }
  for (int k = 0; k < updated(m, 4); k++) {
    const GenConstr &g = m->genconstrs[k];
    hash(h, g.type);
    for (int j : g.vars) hash(h, j);
    hash(h, g.resvar);
    hash(h, g.xvar);
    hash(h, g.yvar);
  }
  for (int k = 0; k < updated(m, 5); k++)
    for (int op : m->nlconstrs[k].tree.opcode) hash(h, op);
  hash(h, m->sense);
  return (int)h;
}

// Statistics of the updated model; false when name is not one of them.
bool statistic(Model *m, const Attr *a, Val &out) {
  std::string n = a->name;
  int nv = updated(m, 0), nc = updated(m, 1);
  static const char *counts[] = {"NumVars", "NumConstrs", "NumSOS", "NumQConstrs", "NumGenConstrs",
                                 "NumNLConstrs"};
  for (int k = 0; k < 6; k++)
    if (n == counts[k]) {
      out.d = m->updated[k];
      return true;
    }
  double d = 0;
  if (n == "NumNZs" || n == "DNumNZs") {
    for (int i = 0; i < nc; i++)
      for (auto &t : m->constrs[i].row) d += t.first < nv;
  } else if (n == "NumIntVars" || n == "NumBinVars" || n == "NumPWLObjVars") {
    for (int j = 0; j < nv; j++) {
      const Var &v = m->vars[j];
      if (n == "NumIntVars") d += v.vtype == 'B' || v.vtype == 'I' || v.vtype == 'N';
      else if (n == "NumBinVars") d += v.vtype == 'B' || (v.vtype == 'I' && v.lb >= 0 && v.ub <= 1);
      else d += !v.pwlx.empty();
    }
  } else if (n == "NumQNZs") {
    d = (double)m->qval.size();
  } else if (n == "NumQCNZs") {
    for (int k = 0; k < updated(m, 3); k++) d += m->qconstrs[k].qval.size();
  } else if (n == "IsMIP") {
    for (int j = 0; j < nv; j++) d = d || m->vars[j].vtype != 'C';
    d = d || updated(m, 2) > 0 || updated(m, 4) > 0;
  } else if (n == "IsQP") {
    d = !m->qval.empty();
  } else if (n == "IsQCP") {
    d = updated(m, 3) > 0;
  } else if (n == "IsNLP") {
    d = updated(m, 5) > 0 || !m->nlobj.opcode.empty();
  } else if (n == "IsMultiObj") {
    d = m->objs.size() > 1;
  } else if (n == "Fingerprint") {
    d = fingerprint(m);
  } else if (n.compare(0, 3, "Max") == 0 || n.compare(0, 3, "Min") == 0) {
    std::string what = n.substr(3);
    Range r;
    if (what == "Coeff") {
      for (int i = 0; i < nc; i++)
        for (auto &t : m->constrs[i].row)
          if (t.first < nv) r.add(t.second);
    } else if (what == "Bound") {
      for (int j = 0; j < nv; j++) {
        r.add(m->vars[j].lb);
        r.add(m->vars[j].ub);
      }
    } else if (what == "ObjCoeff") {
      for (int j = 0; j < nv; j++) r.add(m->vars[j].obj[0]);
    } else if (what == "RHS") {
      for (int i = 0; i < nc; i++) r.add(m->constrs[i].rhs);
    } else if (what == "QObjCoeff") {
      for (double v : m->qval) r.add(v);
    } else if (what == "QCCoeff" || what == "QCLCoeff" || what == "QCRHS") {
      for (int k = 0; k < updated(m, 3); k++) {
        const QConstr &q = m->qconstrs[k];
        if (what == "QCCoeff") for (double v : q.qval) r.add(v);
        else if (what == "QCLCoeff") for (auto &t : q.lin) r.add(t.second);
        else r.add(q.rhs);
      }
    } else {
      return false;            // MaxVio, MaxMemUsed: results
    }
    d = n[1] == 'a' ? r.hi : r.lo;
  } else {
    return false;
  }
  out.d = d;
  return true;
}

// Bound, constraint and integrality violation of x (*Vio*): the largest, the sum, where.
bool violation(Model *m, const std::vector<double> &x, const std::string &what, Val &out) {
  double vio[3] = {0, 0, 0}, sum[3] = {0, 0, 0};
  int at[3] = {0, 0, 0};
  auto note = [&](int k, double v, int i) {
    if (v <= 0) return;
    sum[k] += v;
    if (v > vio[k]) {
      vio[k] = v;
      at[k] = i;
    }
  };
  for (size_t j = 0; j < x.size() && j < m->vars.size(); j++) {
    const Var &v = m->vars[j];
    double lb = v.vtype == 'B' ? std::max(v.lb, 0.0) : v.lb, ub = v.vtype == 'B' ? std::min(v.ub, 1.0) : v.ub;
    note(0, std::max(lb > -BIG ? lb - x[j] : 0, ub < BIG ? x[j] - ub : 0), (int)j);
    if (v.vtype == 'B' || v.vtype == 'I') note(2, std::fabs(x[j] - std::round(x[j])), (int)j);
  }
  for (size_t i = 0; i < m->constrs.size(); i++) {
    const Constr &c = m->constrs[i];
    double act = 0;
    for (auto &t : c.row)
      if (t.first < (int)x.size()) act += t.second * x[t.first];
    if (std::fabs(c.rhs) < BIG)
      note(1, c.sense == '<' ? act - c.rhs : c.sense == '>' ? c.rhs - act : std::fabs(act - c.rhs), (int)i);
  }
  if (what == "MaxVio") {
    out.d = std::max(vio[0], std::max(vio[1], vio[2]));
    return true;
  }
  static const char *kinds[] = {"BoundVio", "ConstrVio", "IntVio"};
  for (int k = 0; k < 3; k++) {
    if (what == kinds[k]) out.d = vio[k];
    else if (what == std::string(kinds[k]) + "Sum") out.d = sum[k];
    else if (what == std::string(kinds[k]) + "Index") out.d = at[k];
    else continue;
    return true;
  }
  return false;
}

// ---- reading ----

int obj_number(Model *m, const Attr *a, int *k) {
  *k = sel(m, "ObjNumber");
  return *k < 0 || *k >= (int)m->objs.size() ? bad_index(a, *k) : 0;
}

int scen_number(Model *m, const Attr *a, int *k) {
  *k = sel(m, "ScenarioNumber");
  return *k < 0 || *k >= m->numscenarios ? bad_index(a, *k) : 0;
}

int start_number(Model *m, const Attr *a, int *k) {
  *k = sel(m, "StartNumber");
  return *k < 0 || *k >= std::max(1, m->numstart) ? bad_index(a, *k) : 0;
}

int get_model(Model *m, const Attr *a, Val &out) {
  std::string n = a->name;
  const Solution &sol = m->sol;
  int k = 0;
  if (n.compare(0, 4, "ObjN") == 0 && n != "ObjNVal" && n != "ObjNPass") {
    if (int e = obj_number(m, a, &k)) return e;
    const ObjInfo &o = m->objs[k];
    if (n == "ObjNCon") out.d = o.con;
    else if (n == "ObjNPriority") out.d = o.priority;
    else if (n == "ObjNWeight") out.d = o.weight;
    else if (n == "ObjNAbsTol") out.d = o.abstol;
    else if (n == "ObjNRelTol") out.d = o.reltol;
    else out.s = o.name;
    return 0;
  }
  if (n == "ModelName") out.s = m->name;
  else if (n == "ModelSense") out.d = m->sense;
  else if (n == "ObjCon") out.d = m->objs[0].con;
  else if (n == "NumObj") out.d = (double)m->objs.size();
  else if (n == "NumScenarios") out.d = m->numscenarios;
  else if (n == "NumStart") out.d = m->numstart;
  else if (n == "TuneResultCount") out.d = m->tuneresults;
  else if (n == "ScenNName") {
    if (int e = scen_number(m, a, &k)) return e;
    auto it = m->scennames.find(k);
    out.s = it == m->scennames.end() ? "" : it->second;
  } else if (statistic(m, a, out)) {
  } else if (n == "LicenseExpiration") {
    return error(DATA_NOT_AVAILABLE, "The stand-in solver library has no licence");
  } else if (n == "Status") {
    out.d = sol.status;
  } else if (n == "SolCount") {
    out.d = (double)std::max(sol.pool.size(), sol.x.empty() ? (size_t)0 : (size_t)1);
  } else if (n == "ObjVal") {
    if (sol.objval == UNDEF) return na(a);
    out.d = sol.objval;
  } else if (n == "ObjBound" || n == "PoolObjBound" || (n == "ObjBoundC" && !sol.num.count(n))) {
    if (sol.objbound == UNDEF) return na(a);
    out.d = sol.objbound;
  } else if (n == "IterCount" || n == "NodeCount" || n == "Runtime") {
    if (sol.status == LOADED) return na(a);
    out.d = n == "IterCount" ? sol.itercount : n == "NodeCount" ? sol.nodecount : sol.runtime;
  } else if (n == "PoolObjVal" || n == "PoolNObjVal") {
    if (int e = from(a, sol.poolobj, sel(m, "SolutionNumber"), out)) return e;
  } else if (n.compare(0, 5, "PoolN") == 0 || n == "MaxVio" || n.compare(0, 8, "BoundVio") == 0 ||
             n.compare(0, 9, "ConstrVio") == 0 || n.compare(0, 6, "IntVio") == 0) {
    bool pool = n.compare(0, 5, "PoolN") == 0;   // the solution SolutionNumber selects, else the best
    k = pool ? sel(m, "SolutionNumber") : 0;
    if (k < 0 || k >= (int)sol.pool.size() || !violation(m, sol.pool[k], pool ? n.substr(5) : n, out))
      return na(a);
  } else if (n == "ObjNVal") {
    if (int e = obj_number(m, a, &k)) return e;
    if (int e = from(a, sol.objnval, k, out)) return e;
  } else if (n == "ScenNObjVal" || n == "ScenNObjBound") {
    if (int e = scen_number(m, a, &k)) return e;
    const std::map<int, double> &v = n == "ScenNObjVal" ? sol.scenobj : sol.scenbound;
    if (!v.count(k)) return na(a);
    out.d = v.at(k);
  } else if (n == "IISMinimal") {
    if (sol.iisminimal < 0) return na(a);
    out.d = sol.iisminimal;
  } else {                     // other results the solve leaves, by name (selected ones: name + N)
    if (n == "ObjNPass") n += std::to_string(sel(m, "ObjNumber"));
    else if (n.compare(0, 8, "ObjPassN") == 0) n += std::to_string(sel(m, "ObjPassNumber"));
    auto it = sol.num.find(n);
    if (it == sol.num.end() || it->second == UNDEF) return na(a);
    out.d = it->second;
  }
  return 0;
}

int get_var(Model *m, const Attr *a, int i, Val &out) {
  std::string n = a->name;
  const Var &v = m->vars[i];
  const Solution &sol = m->sol;
  int k = 0;
  if (n == "LB") out.d = v.lb;
  else if (n == "UB") out.d = v.ub;
  else if (n == "Obj") out.d = v.obj[0];
  else if (n == "VType") out.d = v.vtype;
  else if (n == "VarName") out.s = v.name;
  else if (n == "ObjN") {
    if (int e = obj_number(m, a, &k)) return e;
    out.d = k < (int)v.obj.size() ? v.obj[k] : 0;
  } else if (n == "Start") {
    if (int e = start_number(m, a, &k)) return e;
    out.d = v.start.count(k) ? v.start.at(k) : UNDEF;
  } else if (n == "ScenNLB" || n == "ScenNUB" || n == "ScenNObj") {
    if (int e = scen_number(m, a, &k)) return e;
    const std::map<int, double> &s = n == "ScenNLB" ? v.scenlb : n == "ScenNUB" ? v.scenub : v.scenobj;
    out.d = s.count(k) ? s.at(k) : n == "ScenNLB" ? v.lb : n == "ScenNUB" ? v.ub : v.obj[0];
  } else if (n == "X") {
    return from(a, sol.x, i, out);
  } else if (n == "RC") {
    return from(a, sol.rc, i, out);
  } else if (n == "Xn" || n == "PoolNX") {
    k = sel(m, "SolutionNumber");
    return k < 0 || k >= (int)sol.pool.size() ? na(a) : from(a, sol.pool[k], i, out);
  } else if (n == "ScenNX") {
    if (int e = scen_number(m, a, &k)) return e;
    return sol.scenx.count(k) ? from(a, sol.scenx.at(k), i, out) : na(a);
  } else if (n == "IISLB") {
    return from(a, sol.iislb, i, out);
  } else if (n == "IISUB") {
    return from(a, sol.iisub, i, out);
  } else if (n == "VBasis" && !sol.vbasis.empty()) {
    return from(a, sol.vbasis, i, out);
  } else if (n == "PWLObjCvx") {
    if (v.pwlx.size() < 2) return na(a);
    bool convex = true;
    for (size_t t = 2; t < v.pwlx.size(); t++) {
      double s0 = (v.pwly[t - 1] - v.pwly[t - 2]) / (v.pwlx[t - 1] - v.pwlx[t - 2]);
      double s1 = (v.pwly[t] - v.pwly[t - 1]) / (v.pwlx[t] - v.pwlx[t - 1]);
      if (v.pwlx[t] > v.pwlx[t - 1] && v.pwlx[t - 1] > v.pwlx[t - 2] && (s1 - s0) * m->sense < 0)
        convex = false;
    }
    out.d = convex;
  } else {
    return 1;                  // not a var attribute handled here
  }
  return 0;
}

int get_constr(Model *m, const Attr *a, int i, Val &out) {
  std::string n = a->name;
  const Constr &c = m->constrs[i];
  const Solution &sol = m->sol;
  int k = 0;
  if (n == "Sense") out.d = c.sense;
  else if (n == "RHS") out.d = c.rhs;
  else if (n == "ConstrName") out.s = c.name;
  else if (n == "ScenNRHS") {
    if (int e = scen_number(m, a, &k)) return e;
    out.d = c.scenrhs.count(k) ? c.scenrhs.at(k) : c.rhs;
  } else if (n == "Pi") {
    return from(a, sol.pi, i, out);
  } else if (n == "Slack") {
    return from(a, sol.slack, i, out);
  } else if (n == "IISConstr") {
    return from(a, sol.iisconstr, i, out);
  } else if (n == "CBasis" && !sol.cbasis.empty()) {
    return from(a, sol.cbasis, i, out);
  } else {
    return 1;
  }
  return 0;
}

int get_other(Model *m, const Attr *a, int i, Val &out) {
  std::string n = a->name;
  const Solution &sol = m->sol;
  if (a->cls == 4) {
    const QConstr &q = m->qconstrs[i];
    if (n == "QCSense") out.d = q.sense;
    else if (n == "QCRHS") out.d = q.rhs;
    else if (n == "QCName") out.s = q.name;
    else if (n == "QCSlack") return from(a, sol.qcslack, i, out);
    else if (n != "IISQConstr") return 1;
  } else if (a->cls == 5) {
    const GenConstr &g = m->genconstrs[i];
    if (n == "GenConstrType") out.d = g.type;
    else if (n == "GenConstrName") out.s = g.name;
    else if (n != "IISGenConstr") return 1;
  } else if (a->cls == 6) {
    const NLConstr &c = m->nlconstrs[i];
    if (n == "NLCSense") out.d = c.sense;
    else if (n == "NLCRHS") out.d = c.rhs;
    else if (n == "NLCName") out.s = c.name;
    else if (n != "IISNLConstr") return 1;
  } else if (n != "IISSOS") {
    return 1;
  }
  // IISSOS, IISQConstr, IISGenConstr, IISNLConstr: the IIS covers linear rows and bounds only
  if (n.compare(0, 3, "IIS") == 0) {
    if (sol.iisminimal < 0) return na(a);
    out.d = 0;
  }
  return 0;
}

int get_element(Model *m, const Attr *a, int i, Val &out) {
  int e = a->cls == 1 ? get_var(m, a, i, out)
          : a->cls == 2 ? get_constr(m, a, i, out) : get_other(m, a, i, out);
  if (e != 1) return e;
  if (!a->settable) return na(a);        // results the stand-in does not compute
  NumMap *num;
  StrMap *str;
  maps(m, a->cls, i, &num, &str);
  if (a->type == STR) {
    auto it = str->find(a->name);
    out.s = it == str->end() ? "" : it->second;
    return 0;
  }
  auto it = num->find(a->name);
  if (it != num->end()) out.d = it->second;
  else if (is(a, "VBasis") || is(a, "CBasis")) return na(a);
  else out.d = def(m, a);
  return 0;
}

// ---- writing ----

int read_only(const Attr *a) {
  return error(INVALID_ARGUMENT, "Attribute '%s' cannot be set", a->name);
}

int bad_value(const Attr *a) {
  return error(INVALID_ARGUMENT, "Invalid value for attribute '%s'", a->name);
}

int check_char(const Attr *a, double d) {
  const char *ok = is(a, "VType") ? "CBISN" : "<>=";
  char c = (char)d;
  return c && strchr(ok, c) ? 0 : bad_value(a);
}

void erase_from(std::map<int, double> &s, int n) {
  s.erase(s.lower_bound(n), s.end());
}

int set_model(Model *m, const Attr *a, double d, const char *s) {
  std::string n = a->name;
  int k = 0;
  if (n.compare(0, 4, "ObjN") == 0) {
    if (int e = obj_number(m, a, &k)) return e;
    ObjInfo &o = m->objs[k];
    if (n == "ObjNCon") o.con = d;
    else if (n == "ObjNPriority") o.priority = (int)d;
    else if (n == "ObjNWeight") o.weight = d;
    else if (n == "ObjNAbsTol") o.abstol = d;
    else if (n == "ObjNRelTol") o.reltol = d;
    else o.name = s ? s : "";
  } else if (n == "ModelName") {
    m->name = s ? s : "";
    return 0;
  } else if (n == "ModelSense") {
    if (d != 1 && d != -1) return error(VALUE_OUT_OF_RANGE, "ModelSense must be 1 or -1");
    m->sense = (int)d;
  } else if (n == "ObjCon") {
    m->objs[0].con = d;
  } else if (n == "NumObj") {
    if (d < 1) return error(VALUE_OUT_OF_RANGE, "NumObj must be at least 1");
    m->objs.resize((size_t)d);
    for (Var &v : m->vars) v.obj.resize((size_t)d, 0.0);
  } else if (n == "NumScenarios") {
    if (d < 0) return error(VALUE_OUT_OF_RANGE, "NumScenarios must not be negative");
    m->numscenarios = (int)d;
    m->scennames.erase(m->scennames.lower_bound((int)d), m->scennames.end());
    for (Var &v : m->vars) {
      erase_from(v.scenlb, (int)d);
      erase_from(v.scenub, (int)d);
      erase_from(v.scenobj, (int)d);
    }
    for (Constr &c : m->constrs) erase_from(c.scenrhs, (int)d);
  } else if (n == "NumStart") {
    if (d < 0) return error(VALUE_OUT_OF_RANGE, "NumStart must not be negative");
    m->numstart = (int)d;
    for (Var &v : m->vars) erase_from(v.start, std::max(1, (int)d));
    return 0;
  } else if (n == "ScenNName") {
    if (int e = scen_number(m, a, &k)) return e;
    m->scennames[k] = s ? s : "";
    return 0;
  } else {
    return read_only(a);
  }
  m->changed = true;
  return 0;
}

// Scenario value: UNDEF removes it (the base value applies again).
void set_scen(std::map<int, double> &s, int k, double d) {
  if (d == UNDEF) s.erase(k);
  else s[k] = d;
}

int set_element(Model *m, const Attr *a, int i, double d, const char *s) {
  if (!a->settable) return read_only(a);
  if (a->type == CHAR)
    if (int e = check_char(a, d)) return e;
  std::string n = a->name;
  int k = 0;
  bool data = true;            // a change of the model's data (the next update drops the solution)
  if (a->cls == 1) {
    Var &v = m->vars[i];
    if (n == "LB") v.lb = d;
    else if (n == "UB") v.ub = d;
    else if (n == "Obj") v.obj[0] = d;
    else if (n == "VType") v.vtype = (char)d;
    else if (n == "VarName") v.name = s ? s : "";
    else if (n == "ObjN") {
      if (int e = obj_number(m, a, &k)) return e;
      if ((int)v.obj.size() <= k) v.obj.resize(k + 1, 0.0);
      v.obj[k] = d;
    } else if (n == "Start") {
      if (int e = start_number(m, a, &k)) return e;
      v.start[k] = d;
      data = false;
    } else if (n == "ScenNLB" || n == "ScenNUB" || n == "ScenNObj") {
      if (int e = scen_number(m, a, &k)) return e;
      set_scen(n == "ScenNLB" ? v.scenlb : n == "ScenNUB" ? v.scenub : v.scenobj, k, d);
    } else {
      data = false;
    }
  } else if (a->cls == 2) {
    Constr &c = m->constrs[i];
    if (n == "Sense") c.sense = (char)d;
    else if (n == "RHS") c.rhs = d;
    else if (n == "ConstrName") c.name = s ? s : "";
    else if (n == "ScenNRHS") {
      if (int e = scen_number(m, a, &k)) return e;
      set_scen(c.scenrhs, k, d);
    } else {
      data = false;
    }
  } else if (a->cls == 4) {
    QConstr &q = m->qconstrs[i];
    if (n == "QCSense") q.sense = (char)d;
    else if (n == "QCRHS") q.rhs = d;
    else if (n == "QCName") q.name = s ? s : "";
    else data = false;
  } else if (a->cls == 5 && n == "GenConstrName") {
    m->genconstrs[i].name = s ? s : "";
  } else if (a->cls == 6) {
    NLConstr &c = m->nlconstrs[i];
    if (n == "NLCSense") c.sense = (char)d;
    else if (n == "NLCRHS") c.rhs = d;
    else if (n == "NLCName") c.name = s ? s : "";
    else data = false;
  } else {
    data = false;
  }
  if (data) {
    m->changed = true;
    return 0;
  }
  if (n == "Start") return 0;
  NumMap *num;
  StrMap *str;
  maps(m, a->cls, i, &num, &str);
  if (a->type == STR) (*str)[n] = s ? s : "";
  else (*num)[n] = d;
  return 0;
}

// ---- entry-point checks ----

// The attribute called name, of datatype type, for a model call (element false) or an element call.
int lookup(Model *m, const char *name, int type, bool element, const Attr **out) {
  if (!m) return error(NULL_ARGUMENT, "NULL model");
  const Attr *a = find_attr(name);
  if (!a) return error(UNKNOWN_ATTRIBUTE, "Unknown attribute '%s'", name ? name : "(null)");
  if (m->running && !is(a, "Status")) return error(OPTIMIZATION_IN_PROGRESS, "Optimization in progress");
  static const char *types[] = {"char", "int", "double", "string"};
  if (a->type != type)
    return error(INVALID_ARGUMENT, "Attribute '%s' is of type %s, not %s", a->name, types[a->type],
                 types[type]);
  if ((a->cls != 0) != element)
    return error(INVALID_ARGUMENT, "Attribute '%s' is %s attribute", a->name,
                 a->cls ? "an element" : "a model");
  *out = a;
  return 0;
}

int check_index(Model *m, const Attr *a, int i) {
  return i < 0 || i >= count(m, a->cls) ? bad_index(a, i) : 0;
}

int get_scalar(Model *m, const char *name, int type, Val &v) {
  const Attr *a;
  if (int e = lookup(m, name, type, false, &a)) return e;
  if (m->running) {
    v.d = INPROGRESS;
    return 0;
  }
  return get_model(m, a, v);
}

int get_one(Model *m, const char *name, int type, int i, Val &v) {
  const Attr *a;
  if (int e = lookup(m, name, type, true, &a)) return e;
  if (int e = check_index(m, a, i)) return e;
  return get_element(m, a, i, v);
}

int set_one(Model *m, const char *name, int type, int i, double d, const char *s) {
  const Attr *a;
  if (int e = lookup(m, name, type, true, &a)) return e;
  if (int e = check_index(m, a, i)) return e;
  return set_element(m, a, i, d, s);
}

int set_scalar(Model *m, const char *name, int type, double d, const char *s) {
  const Attr *a;
  if (int e = lookup(m, name, type, false, &a)) return e;
  return a->settable ? set_model(m, a, d, s) : read_only(a);
}

// Element k of a list call: ind[k], or k itself when ind is NULL.
int at(const int *ind, int k) {
  return ind ? ind[k] : k;
}

template <class T>
int get_list(Model *m, const char *name, int type, int len, const int *ind, T *values) {
  if (len > 0 && !values) return error(NULL_ARGUMENT, "NULL value array");
  for (int k = 0; k < len; k++) {
    Val v;
    if (int e = get_one(m, name, type, at(ind, k), v)) return e;
    values[k] = (T)v.d;
  }
  return 0;
}

template <class T>
int set_list(Model *m, const char *name, int type, int len, const int *ind, const T *values) {
  if (len > 0 && !values) return error(NULL_ARGUMENT, "NULL value array");
  for (int k = 0; k < len; k++)
    if (int e = set_one(m, name, type, at(ind, k), values[k], nullptr)) return e;
  return 0;
}

std::string number(double d) {
  char buf[40];
  snprintf(buf, sizeof buf, "%.17g", d);
  return buf;
}

std::string quote(const std::string &s) {
  std::string q = "\"";
  for (unsigned char c : s) {
    if (c == '"' || c == '\\') q += '\\', q += (char)c;
    else if (c < 0x20) {
      char buf[8];
      snprintf(buf, sizeof buf, "\\u%04x", c);
      q += buf;
    } else {
      q += (char)c;
    }
  }
  return q + "\"";
}

}  // namespace

// ---- cross-file helpers ----

std::string model_json(Model *m) {
  Val v;
  std::string s = "{\"SolutionInfo\": {\"Status\": ";
  s += std::to_string(m->running ? (int)INPROGRESS : m->sol.status);
  const Solution &sol = m->sol;
  if (m->running || sol.x.empty()) return s + "}}";
  static const char *info[] = {"Runtime", "ObjVal", "ObjBound", "MIPGap", "IterCount", "NodeCount",
                               "SolCount"};
  for (const char *n : info)
    if (get_model(m, find_attr(n), v) == 0) s += std::string(", \"") + n + "\": " + number(v.d);
  s += "},\n \"Vars\": [";
  size_t n = std::min(sol.x.size(), m->vars.size());
  for (size_t j = 0; j < n; j++) {
    s += j ? ",\n  " : "\n  ";
    s += "{\"VarName\": " + quote(var_name(m, (int)j));
    s += ", \"X\": " + number(sol.x[j]) + "}";
  }
  s += "]";
  if (geti(m->env, "JSONSolDetail") > 0) {
    s += ",\n \"Constrs\": [";
    size_t r = std::min(sol.slack.size(), m->constrs.size());
    for (size_t i = 0; i < r; i++) {
      s += i ? ",\n  " : "\n  ";
      s += "{\"ConstrName\": " + quote(row_name(m, (int)i));
      s += ", \"Slack\": " + number(sol.slack[i]);
      if (i < sol.pi.size()) s += ", \"Pi\": " + number(sol.pi[i]);
      s += "}";
    }
    s += "]";
  }
  return s + "\n}";
}

// ---- attribute information ----

EXPORT int GRBgetattrinfo(Model *m, const char *name, int *datatypeP, int *sizeP, int *settableP) {
  if (!m) return error(NULL_ARGUMENT, "NULL model");
  const Attr *a = find_attr(name);
  if (!a) return error(UNKNOWN_ATTRIBUTE, "Unknown attribute '%s'", name ? name : "(null)");
  if (datatypeP) *datatypeP = a->type;
  if (sizeP) *sizeP = a->cls;
  if (settableP) *settableP = a->settable;
  return 0;
}

EXPORT int GRBprefetchattr(Model *m, const char *name) {
  if (!m) return error(NULL_ARGUMENT, "NULL model");
  if (!find_attr(name)) return error(UNKNOWN_ATTRIBUTE, "Unknown attribute '%s'", name ? name : "(null)");
  return 0;
}

// ---- model attributes ----

EXPORT int GRBgetintattr(Model *m, const char *name, int *valueP) {
  Val v;
  if (int e = get_scalar(m, name, INT, v)) return e;
  if (valueP) *valueP = (int)v.d;
  return 0;
}

EXPORT int GRBgetdblattr(Model *m, const char *name, double *valueP) {
  Val v;
  if (int e = get_scalar(m, name, DBL, v)) return e;
  if (valueP) *valueP = v.d;
  return 0;
}

EXPORT int GRBgetstrattr(Model *m, const char *name, char **valueP) {
  Val v;
  if (int e = get_scalar(m, name, STR, v)) return e;
  m->strbuf = v.s;
  if (valueP) *valueP = (char *)m->strbuf.c_str();
  return 0;
}

EXPORT int GRBsetintattr(Model *m, const char *name, int value) {
  return set_scalar(m, name, INT, value, nullptr);
}

EXPORT int GRBsetdblattr(Model *m, const char *name, double value) {
  return set_scalar(m, name, DBL, value, nullptr);
}

EXPORT int GRBsetstrattr(Model *m, const char *name, const char *value) {
  return set_scalar(m, name, STR, 0, value);
}

// ---- element attributes ----

EXPORT int GRBgetcharattrelement(Model *m, const char *name, int element, char *valueP) {
  Val v;
  if (int e = get_one(m, name, CHAR, element, v)) return e;
  if (valueP) *valueP = (char)v.d;
  return 0;
}

EXPORT int GRBgetintattrelement(Model *m, const char *name, int element, int *valueP) {
  Val v;
  if (int e = get_one(m, name, INT, element, v)) return e;
  if (valueP) *valueP = (int)v.d;
  return 0;
}

EXPORT int GRBgetdblattrelement(Model *m, const char *name, int element, double *valueP) {
  Val v;
  if (int e = get_one(m, name, DBL, element, v)) return e;
  if (valueP) *valueP = v.d;
  return 0;
}

EXPORT int GRBgetstrattrelement(Model *m, const char *name, int element, char **valueP) {
  Val v;
  if (int e = get_one(m, name, STR, element, v)) return e;
  m->strbuf = v.s;
  if (valueP) *valueP = (char *)m->strbuf.c_str();
  return 0;
}

EXPORT int GRBsetcharattrelement(Model *m, const char *name, int element, char value) {
  return set_one(m, name, CHAR, element, value, nullptr);
}

EXPORT int GRBsetintattrelement(Model *m, const char *name, int element, int value) {
  return set_one(m, name, INT, element, value, nullptr);
}

EXPORT int GRBsetdblattrelement(Model *m, const char *name, int element, double value) {
  return set_one(m, name, DBL, element, value, nullptr);
}

EXPORT int GRBsetstrattrelement(Model *m, const char *name, int element, const char *value) {
  return set_one(m, name, STR, element, 0, value);
}

// ---- attribute lists ----

EXPORT int GRBgetcharattrlist(Model *m, const char *name, int len, const int *ind, char *values) {
  return get_list(m, name, CHAR, len, ind, values);
}

EXPORT int GRBgetintattrlist(Model *m, const char *name, int len, const int *ind, int *values) {
  return get_list(m, name, INT, len, ind, values);
}

EXPORT int GRBgetdblattrlist(Model *m, const char *name, int len, const int *ind, double *values) {
  return get_list(m, name, DBL, len, ind, values);
}

EXPORT int GRBgetstrattrlist(Model *m, const char *name, int len, const int *ind, char **values) {
  if (len > 0 && !values) return error(NULL_ARGUMENT, "NULL value array");
  std::vector<std::string> list(std::max(len, 0));
  for (int k = 0; k < len; k++) {
    Val v;
    if (int e = get_one(m, name, STR, at(ind, k), v)) return e;
    list[k] = v.s;
  }
  m->strlist = std::move(list);   // every pointer stays valid until the next string read
  for (int k = 0; k < len; k++) values[k] = (char *)m->strlist[k].c_str();
  return 0;
}

EXPORT int GRBsetcharattrlist(Model *m, const char *name, int len, const int *ind, const char *values) {
  return set_list(m, name, CHAR, len, ind, values);
}

EXPORT int GRBsetintattrlist(Model *m, const char *name, int len, const int *ind, const int *values) {
  return set_list(m, name, INT, len, ind, values);
}

EXPORT int GRBsetdblattrlist(Model *m, const char *name, int len, const int *ind, const double *values) {
  return set_list(m, name, DBL, len, ind, values);
}

EXPORT int GRBsetstrattrlist(Model *m, const char *name, int len, const int *ind, char **values) {
  if (len > 0 && !values) return error(NULL_ARGUMENT, "NULL value array");
  for (int k = 0; k < len; k++)
    if (int e = set_one(m, name, STR, at(ind, k), 0, values[k])) return e;
  return 0;
}

EXPORT int GRBsetdblattrarray(Model *m, const char *name, int start, int len, const double *values) {
  if (len > 0 && !values) return error(NULL_ARGUMENT, "NULL value array");
  for (int k = 0; k < len; k++)
    if (int e = set_one(m, name, DBL, start + k, values[k], nullptr)) return e;
  return 0;
}

// ---- the JSON solution ----

EXPORT int GRBgetjsonsolution(Model *m, char **jsonP) {
  if (jsonP) *jsonP = nullptr;
  CHECK_MODEL(m);
  if (!jsonP) return error(NULL_ARGUMENT, "NULL result pointer");
  std::string s = model_json(m);
  *jsonP = (char *)malloc(s.size() + 1);
  if (!*jsonP) return error(OUT_OF_MEMORY, "Out of memory");
  memcpy(*jsonP, s.c_str(), s.size() + 1);
  return 0;
}

EXPORT void GRBfree(void *ptr) {
  free(ptr);
}
