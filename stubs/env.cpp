// Part of the stand-in for the native solver library (libsolvetia.so): environments, the parameter
// table and its typed access, parameter files, the log, the error text, and the licence and
// sign-in services, which are never granted.
#include "solvetia.h"

#include <cmath>
#include <cstdarg>
#include <cstdlib>
#include <cstring>
#include <fstream>
#include <sstream>

namespace {

const int TI = 1, TD = 2, TS = 3;
const double M = 2000000000, N = INF;

struct Param {
  const char *name;
  int type;
  double min = 0, max = 0, def = 0;   // unused for strings, whose default is always ""
};

// Every parameter the library names. Limits and stop values default to "no limit" so an unset
// value restricts nothing.
const Param params[] = {
  {"AggFill", TI, -1, M, 0},
  {"Aggregate", TI, 0, 2, 0},
  {"BarCorrectors", TI, -1, M, 0},
  {"BarHomogeneous", TI, -1, 1, 0},
  {"BarIterLimit", TI, 0, M, M},
  {"BarOrder", TI, -1, 1, 0},
  {"BQPCuts", TI, -1, 2, 0},
  {"BranchDir", TI, -1, 1, 0},
  {"CliqueCuts", TI, -1, 2, 0},
  {"ConcurrentJobs", TI, 0, 1024, 0},
  {"ConcurrentMethod", TI, -1, 3, 0},
  {"ConcurrentMIP", TI, 0, 64, 0},
  {"CoverCuts", TI, -1, 2, 0},
  {"Crossover", TI, -1, 4, 0},
  {"CrossoverBasis", TI, -1, 1, 0},
  {"CSBatchMode", TI, 0, 1, 0},
  {"CSClientLog", TI, 0, 3, 0},
  {"CSIdleTimeout", TI, -1, M, 0},
  {"CSPriority", TI, -100, 100, 0},
  {"CSTLSInsecure", TI, 0, 1, 0},
  {"CutAggPasses", TI, -1, M, 0},
  {"CutPasses", TI, -1, M, 0},
  {"Cuts", TI, -1, 3, 0},
  {"DegenMoves", TI, -1, M, 0},
  {"Disconnected", TI, -1, 2, 0},
  {"DisplayInterval", TI, 1, M, 5},
  {"DistributedMIPJobs", TI, 0, 1024, 0},
  {"DualImpliedCuts", TI, -1, 2, 0},
  {"DualReductions", TI, 0, 1, 0},
  {"FixVarsInIndicators", TI, -1, 1, 0},
  {"FlowCoverCuts", TI, -1, 2, 0},
  {"FlowPathCuts", TI, -1, 2, 0},
  {"FuncNonlinear", TI, -1, 1, 0},
  {"FuncPieces", TI, -2, M, 0},
  {"GomoryPasses", TI, -1, M, 0},
  {"GUBCoverCuts", TI, -1, 2, 0},
  {"IgnoreNames", TI, 0, 1, 0},
  {"IISMethod", TI, -1, 3, 0},
  {"ImpliedCuts", TI, -1, 2, 0},
  {"InfProofCuts", TI, -1, 2, 0},
  {"InfUnbdInfo", TI, 0, 1, 0},
  {"InheritParams", TI, -1, 1, 0},
  {"IntegralityFocus", TI, 0, 1, 0},
  {"JSONSolDetail", TI, 0, 1, 0},
  {"LazyConstraints", TI, 0, 1, 0},
  {"LicenseID", TI, 0, M, 0},
  {"LiftProjectCuts", TI, -1, 2, 0},
  {"LogToConsole", TI, 0, 1, 1},
  {"LPWarmStart", TI, 0, 2, 0},
  {"MasterKnapsackCuts", TI, -1, 2, 0},
  {"Method", TI, -1, 6, -1},
  {"MinRelNodes", TI, -1, M, 0},
  {"MIPFocus", TI, 0, 3, 0},
  {"MIPSepCuts", TI, -1, 2, 0},
  {"MIQCPMethod", TI, -1, 1, 0},
  {"MIRCuts", TI, -1, 2, 0},
  {"MixingCuts", TI, -1, 2, 0},
  {"ModKCuts", TI, -1, 2, 0},
  {"MultiObjMethod", TI, -1, 2, 0},
  {"MultiObjPre", TI, -1, 2, 0},
  {"NetworkAlg", TI, -1, 1, 0},
  {"NetworkCuts", TI, -1, 2, 0},
  {"NLBarIterLimit", TI, 0, M, M},
  {"NLPHeur", TI, 0, 1, 0},
  {"NodeMethod", TI, -1, 2, 0},
  {"NonConvex", TI, -1, 2, 0},
  {"NoRelHeurSolutions", TI, 0, M, 0},
  {"NoRelTreeHeur", TI, -1, 1, 0},
  {"NormAdjust", TI, -1, 3, 0},
  {"NumericFocus", TI, 0, 3, 0},
  {"OACuts", TI, -1, 2, 0},
  {"OBBT", TI, -1, 3, 0},
  {"ObjNumber", TI, 0, M, 0},
  {"ObjPassNumber", TI, 0, M, 0},
  {"OptimalityTarget", TI, -1, 1, 0},
  {"OutputFlag", TI, 0, 1, 1},
  {"PartitionPlace", TI, 0, 31, 0},
  {"PDHGGPU", TI, 0, 1, 0},
  {"PDHGMIPHeurSolutions", TI, 0, M, 0},
  {"PoolSearchMode", TI, 0, 2, 0},
  {"PoolSolutions", TI, 1, M, 10},
  {"PreCrush", TI, 0, 1, 0},
  {"PreDepRow", TI, -1, 1, 0},
  {"PreDual", TI, -1, 2, 0},
  {"PreMIQCPForm", TI, -1, 2, 0},
  {"PrePasses", TI, -1, M, 0},
  {"PreQLinearize", TI, -1, 2, 0},
  {"Presolve", TI, -1, 2, -1},
  {"PreSOS1Encoding", TI, -1, 3, 0},
  {"PreSOS2Encoding", TI, -1, 3, 0},
  {"PreSparsify", TI, -1, 2, 0},
  {"ProjImpliedCuts", TI, -1, 2, 0},
  {"PSDCuts", TI, -1, 2, 0},
  {"PumpPasses", TI, -1, M, 0},
  {"QCPDual", TI, 0, 1, 0},
  {"Quad", TI, -1, 1, 0},
  {"Record", TI, 0, 1, 0},
  {"RelaxLiftCuts", TI, -1, 2, 0},
  {"RINS", TI, -1, M, 0},
  {"RLTCuts", TI, -1, 2, 0},
  {"ScaleFlag", TI, -1, 3, 0},
  {"ScenarioNumber", TI, 0, M, 0},
  {"Seed", TI, 0, M, 0},
  {"ServerTimeout", TI, -1, M, 0},
  {"Sifting", TI, -1, 2, 0},
  {"SiftMethod", TI, -1, 2, 0},
  {"SimplexPricing", TI, -1, 3, 0},
  {"SolutionLimit", TI, 1, M, M},
  {"SolutionNumber", TI, 0, M, 0},
  {"SolutionTarget", TI, -1, 1, 0},
  {"StartNodeLimit", TI, -3, M, 0},
  {"StartNumber", TI, 0, M, 0},
  {"StrongCGCuts", TI, -1, 2, 0},
  {"SubMIPCuts", TI, -1, 2, 0},
  {"SubMIPNodes", TI, -1, M, 0},
  {"Symmetry", TI, -1, 2, 0},
  {"ThreadLimit", TI, 0, 1024, 0},
  {"Threads", TI, 0, 1024, 0},
  {"TSPort", TI, -1, 65535, 0},
  {"TuneCriterion", TI, -1, 3, 0},
  {"TuneDynamicJobs", TI, -1, 1024, 0},
  {"TuneJobs", TI, 0, 1024, 0},
  {"TuneMetric", TI, -1, 1, 0},
  {"TuneOutput", TI, 0, 3, 0},
  {"TuneResults", TI, -2, M, 0},
  {"TuneTrials", TI, 0, M, 0},
  {"UpdateMode", TI, 0, 1, 1},
  {"VarBranch", TI, -1, 3, 0},
  {"WLSTokenDuration", TI, 0, M, 0},
  {"ZeroHalfCuts", TI, -1, 2, 0},
  {"ZeroObjNodes", TI, -1, M, 0},
  {"BarConvTol", TD, 0, 1, 0},
  {"BarQCPConvTol", TD, 0, 1, 0},
  {"BestBdStop", TD, -N, N, N},
  {"BestObjStop", TD, -N, N, -N},
  {"CSQueueTimeout", TD, -1, N, 0},
  {"Cutoff", TD, -N, N, N},
  {"FeasibilityTol", TD, 1e-9, 1e-2, 1e-6},
  {"FeasRelaxBigM", TD, 0, N, 1e6},
  {"FuncMaxVal", TD, 0, N, 0},
  {"FuncPieceError", TD, 0, N, 0},
  {"FuncPieceLength", TD, -1, N, 0},
  {"FuncPieceRatio", TD, -1, 1, 0},
  {"Heuristics", TD, 0, 1, 0},
  {"ImproveStartGap", TD, 0, N, 0},
  {"ImproveStartNodes", TD, 0, N, N},
  {"ImproveStartTime", TD, 0, N, N},
  {"ImproveStartWork", TD, 0, N, N},
  {"IntFeasTol", TD, 1e-9, 1e-1, 1e-5},
  {"IterationLimit", TD, 0, N, N},
  {"MarkowitzTol", TD, 0, 1, 0},
  {"MemLimit", TD, 0, N, N},
  {"MIPGap", TD, 0, N, 1e-4},
  {"MIPGapAbs", TD, 0, N, 1e-10},
  {"NLBarCFeasTol", TD, 0, 1, 0},
  {"NLBarDFeasTol", TD, 0, 1, 0},
  {"NLBarInitMu", TD, 0, N, 0},
  {"NLBarPFeasTol", TD, 0, 1, 0},
  {"NLBarStartPush", TD, 0, N, 0},
  {"NodefileStart", TD, 0, N, N},
  {"NodeLimit", TD, 0, N, N},
  {"NoRelHeurTime", TD, 0, N, 0},
  {"NoRelHeurWork", TD, 0, N, 0},
  {"ObjScale", TD, -1, N, 0},
  {"OptimalityTol", TD, 1e-9, 1e-2, 1e-6},
  {"PDHGAbsTol", TD, 0, 1, 0},
  {"PDHGConvTol", TD, 0, 1, 0},
  {"PDHGEarlyCrossover", TD, -N, N, 0},
  {"PDHGIterLimit", TD, 0, N, N},
  {"PDHGMIPHeurTime", TD, 0, N, 0},
  {"PDHGMIPHeurWork", TD, 0, N, 0},
  {"PDHGRelTol", TD, 0, 1, 0},
  {"PerturbValue", TD, 0, N, 0},
  {"PoolGap", TD, 0, N, N},
  {"PoolGapAbs", TD, 0, N, N},
  {"PreSOS1BigM", TD, 0, N, 0},
  {"PreSOS2BigM", TD, 0, N, 0},
  {"PSDTol", TD, 0, N, 0},
  {"SoftMemLimit", TD, 0, N, N},
  {"StartTimeLimit", TD, 0, N, N},
  {"StartWorkLimit", TD, 0, N, N},
  {"TimeLimit", TD, 0, N, N},
  {"TuneCleanup", TD, 0, 1, 0},
  {"TuneTargetMIPGap", TD, 0, N, 0},
  {"TuneTargetTime", TD, 0, N, 0},
  {"TuneTimeLimit", TD, 0, N, N},
  {"WLSTokenRefresh", TD, 0, 1, 0},
  {"WorkLimit", TD, 0, N, N},
  {"CloudAccessID", TS}, {"CloudHost", TS}, {"CloudPool", TS}, {"CloudSecretKey", TS},
  {"ComputeServer", TS}, {"CSAPIAccessID", TS}, {"CSAPISecret", TS}, {"CSAppName", TS},
  {"CSAuthToken", TS}, {"CSGroup", TS}, {"CSManager", TS}, {"CSRouter", TS}, {"Dummy", TS},
  {"JobID", TS}, {"LogFile", TS}, {"NodefileDir", TS}, {"ResultFile", TS}, {"ServerPassword", TS},
  {"SolFiles", TS}, {"TokenServer", TS}, {"UserName", TS}, {"WLSAccessID", TS}, {"WLSConfig", TS},
  {"WLSProxy", TS}, {"WLSSecret", TS}, {"WLSToken", TS}, {"WorkerPassword", TS},
  {"WorkerPool", TS},
};

// The settings of the licence and sign-in services; a start with any of them is refused.
const char *licence_params[] = {"TokenServer", "WLSAccessID", "WLSSecret", "WLSToken",
                                "CloudAccessID", "CloudSecretKey"};

const char *type_names[] = {"", "int", "double", "string"};

thread_local std::string last_error;
std::mutex params_lock;   // guards the parameter maps of every env

std::string lower(const char *s) {
  std::string r(s);
  for (char &c : r) c = (char)tolower((unsigned char)c);
  return r;
}

const Param *find(const char *name) {
  static const std::map<std::string, const Param *> index = [] {
    std::map<std::string, const Param *> m;
    for (const Param &p : params) m[lower(p.name)] = &p;
    return m;
  }();
  if (!name) return nullptr;
  auto it = index.find(lower(name));
  return it == index.end() ? nullptr : it->second;
}

// The parameter called name with the given type; sets the error text when there is none.
int lookup(Env *env, const char *name, int type, const Param **p) {
  if (!env) return error(NULL_ARGUMENT, "NULL environment");
  if (!name) return error(NULL_ARGUMENT, "NULL parameter name");
  *p = find(name);
  if (!*p) return error(UNKNOWN_PARAMETER, "Unknown parameter: '%s'", name);
  if (type && (*p)->type != type)
    return error(UNKNOWN_PARAMETER, "Unknown %s parameter: '%s' is a %s parameter", type_names[type],
                 name, type_names[(*p)->type]);
  return 0;
}

double num_value(Env *env, const Param *p) {
  std::lock_guard<std::mutex> g(params_lock);
  auto it = env->num.find(p->name);
  return it == env->num.end() ? p->def : it->second;
}

std::string str_value(Env *env, const Param *p) {
  std::lock_guard<std::mutex> g(params_lock);
  auto it = env->str.find(p->name);
  return it == env->str.end() ? std::string() : it->second;
}

int set_num(Env *env, const Param *p, double v) {
  if (p->type == TD && !std::isnan(v)) v = std::fmax(-N, std::fmin(N, v));   // infinities as 1e100
  if (!(v >= p->min && v <= p->max))
    return error(VALUE_OUT_OF_RANGE, "Value %.15g out of range for parameter '%s' (%.15g to %.15g)",
                 v, p->name, p->min, p->max);
  std::lock_guard<std::mutex> g(params_lock);
  if (v == p->def) env->num.erase(p->name);
  else env->num[p->name] = v;
  return 0;
}

void set_str(Env *env, const Param *p, const char *v) {
  std::lock_guard<std::mutex> g(params_lock);
  if (!v || !*v) env->str.erase(p->name);
  else env->str[p->name] = v;
}

void copy_text(char *buf, const std::string &s, size_t size) {
  if (!buf) return;
  size_t n = std::min(s.size(), size - 1);
  memcpy(buf, s.data(), n);
  buf[n] = 0;
}

int start(Env *env) {
  for (const char *name : licence_params)
    if (!gets(env, name).empty())
      return error(NO_LICENSE, "No licence: the stand-in solver library has no licence or sign-in "
                   "service (%s is set)", name);
  env->started = true;
  env_log(env, "Stand-in solver library: environment started");
  return 0;
}

}  // namespace

// ---- cross-file helpers ----

int error(int code, const char *fmt, ...) {
  char buf[1024];
  va_list ap;
  va_start(ap, fmt);
  vsnprintf(buf, sizeof buf, fmt, ap);
  va_end(ap);
  last_error = buf;
  return code;
}

Env *env_new() {
  return new Env();
}

Env *env_copy(Env *src) {
  Env *env = new Env();
  std::lock_guard<std::mutex> g(params_lock);
  env->started = src->started;
  env->num = src->num;
  env->str = src->str;
  return env;
}

void env_release(Env *env) {
  if (!env || --env->refs > 0) return;
  for (Env *t : env->tuneenvs) env_release(t);
  delete env;
}

int geti(Env *env, const char *name) {
  const Param *p = find(name);
  return p ? (int)(env ? num_value(env, p) : p->def) : 0;
}

double getd(Env *env, const char *name) {
  const Param *p = find(name);
  return p ? (env ? num_value(env, p) : p->def) : 0;
}

std::string gets(Env *env, const char *name) {
  const Param *p = find(name);
  return p && env ? str_value(env, p) : std::string();
}

void env_log(Env *env, const std::string &line) {
  if (!env || !geti(env, "OutputFlag")) return;
  if (geti(env, "LogToConsole")) {
    printf("%s\n", line.c_str());
    fflush(stdout);
  }
  std::string file = gets(env, "LogFile");
  if (file.empty()) return;
  if (FILE *f = fopen(file.c_str(), "a")) {
    fprintf(f, "%s\n", line.c_str());
    fclose(f);
  }
}

int param_type(const char *name, std::string *canonical) {
  const Param *p = find(name);
  if (!p) return 0;
  if (canonical) *canonical = p->name;
  return p->type;
}

// ---- environments ----

EXPORT int GRBemptyenvadvinternal(Env **envP, int, int, int, int, void *, void *, void *, void *,
                                  void *, void *, void *) {
  if (!envP) return error(NULL_ARGUMENT, "NULL environment pointer");
  *envP = env_new();
  return 0;
}

EXPORT int GRBloadenvadv(Env **envP, const char *logfilename, int, int, int, int, const char *server,
                         const char *, const char *, const char *, int, int, const char *cloudaccessid,
                         const char *cloudsecretkey, GRBcbfunc, void *, void *, void *) {
  if (!envP) return error(NULL_ARGUMENT, "NULL environment pointer");
  *envP = nullptr;
  for (const char *s : {server, cloudaccessid, cloudsecretkey})
    if (s && *s)
      return error(NO_LICENSE, "No licence: the stand-in solver library has no remote, cloud or "
                   "licence service");
  Env *env = env_new();
  if (logfilename && *logfilename) env->str["LogFile"] = logfilename;
  int rc = start(env);
  if (rc) {
    env_release(env);
    return rc;
  }
  *envP = env;
  return 0;
}

EXPORT int GRBstartenv(Env *env) {
  if (!env) return error(NULL_ARGUMENT, "NULL environment");
  return env->started ? 0 : start(env);
}

EXPORT void GRBabortstartenv(Env *) {}

EXPORT void GRBfreeenv(Env *env) {
  env_release(env);
}

EXPORT void GRBreleaselicense(Env *) {}

EXPORT void GRBmsg(Env *env, const char *msg) {
  std::string line = msg ? msg : "";
  if (!line.empty() && line.back() == '\n') line.pop_back();
  env_log(env, line);
}

EXPORT const char *GRBgeterrormsg(Env *) {
  return last_error.c_str();
}

EXPORT int GRBgetwlstokenlifespan(Env *env, int *lifespanP) {
  if (!env) return error(NULL_ARGUMENT, "NULL environment");
  *lifespanP = 0;
  return 0;
}

EXPORT Env *GRBgettuneenv(Env *env, int num) {
  if (!env || num < 0) {
    error(INVALID_ARGUMENT, "No tune environment %d", num);
    return nullptr;
  }
  if ((int)env->tuneenvs.size() <= num) env->tuneenvs.resize(num + 1, nullptr);
  if (!env->tuneenvs[num]) {
    env->tuneenvs[num] = env_copy(env);
    env->tuneenvs[num]->started = false;
  }
  return env->tuneenvs[num];
}

EXPORT void GRBdiscardtuneenvs(Env *env) {
  if (!env) return;
  for (Env *t : env->tuneenvs) env_release(t);
  env->tuneenvs.clear();
}

// ---- parameters ----

EXPORT int GRBgetintparam(Env *env, const char *name, int *valueP) {
  const Param *p;
  if (int rc = lookup(env, name, TI, &p)) return rc;
  *valueP = (int)num_value(env, p);
  return 0;
}

EXPORT int GRBsetintparam(Env *env, const char *name, int value) {
  const Param *p;
  if (int rc = lookup(env, name, TI, &p)) return rc;
  return set_num(env, p, value);
}

EXPORT int GRBgetdblparam(Env *env, const char *name, double *valueP) {
  const Param *p;
  if (int rc = lookup(env, name, TD, &p)) return rc;
  *valueP = num_value(env, p);
  return 0;
}

EXPORT int GRBsetdblparam(Env *env, const char *name, double value) {
  const Param *p;
  if (int rc = lookup(env, name, TD, &p)) return rc;
  return set_num(env, p, value);
}

EXPORT int GRBsetstrparam(Env *env, const char *name, const char *value) {
  const Param *p;
  if (int rc = lookup(env, name, TS, &p)) return rc;
  set_str(env, p, value);
  return 0;
}

EXPORT int GRBsetparam(Env *env, const char *name, const char *value) {
  const Param *p;
  if (int rc = lookup(env, name, 0, &p)) return rc;
  if (p->type == TS) {
    set_str(env, p, value);
    return 0;
  }
  char *end = nullptr;
  double v = value ? strtod(value, &end) : 0;
  if (end) while (isspace((unsigned char)*end)) end++;
  if (!value || end == value || *end)
    return error(INVALID_ARGUMENT, "Invalid value '%s' for %s parameter '%s'", value ? value : "",
                 type_names[p->type], p->name);
  if (p->type == TI && v != std::floor(v))
    return error(INVALID_ARGUMENT, "Value '%s' for int parameter '%s' is not an integer", value,
                 p->name);
  return set_num(env, p, v);
}

EXPORT int GRBgetlongstrparam(Env *env, const char *name, char *buf, int buflen, int *requiredlenP) {
  const Param *p;
  if (int rc = lookup(env, name, TS, &p)) return rc;
  std::string v = str_value(env, p);
  if (buflen > 0) copy_text(buf, v, buflen);
  *requiredlenP = (int)v.size();
  return 0;
}

EXPORT int GRBgetintparaminfo(Env *env, const char *name, int *cur, int *min, int *max, int *def) {
  const Param *p;
  if (int rc = lookup(env, name, TI, &p)) return rc;
  *cur = (int)num_value(env, p);
  *min = (int)p->min;
  *max = (int)p->max;
  *def = (int)p->def;
  return 0;
}

EXPORT int GRBgetdblparaminfo(Env *env, const char *name, double *cur, double *min, double *max,
                              double *def) {
  const Param *p;
  if (int rc = lookup(env, name, TD, &p)) return rc;
  *cur = num_value(env, p);
  *min = p->min;
  *max = p->max;
  *def = p->def;
  return 0;
}

EXPORT int GRBgetstrparaminfo(Env *env, const char *name, char *cur, char *def) {
  copy_text(cur, "", 512);
  copy_text(def, "", 512);
  const Param *p;
  if (int rc = lookup(env, name, TS, &p)) return rc;
  copy_text(cur, str_value(env, p), 512);
  return 0;
}

EXPORT int GRBresetparams(Env *env) {
  if (!env) return error(NULL_ARGUMENT, "NULL environment");
  std::lock_guard<std::mutex> g(params_lock);
  env->num.clear();
  env->str.clear();
  return 0;
}

// A parameter file holds one "Name Value" line per parameter away from its default; lines that
// start with '#' are comments.
EXPORT int GRBwriteparams(Env *env, const char *filename) {
  if (!env) return error(NULL_ARGUMENT, "NULL environment");
  if (!filename) return error(NULL_ARGUMENT, "NULL file name");
  std::ofstream out(filename);
  if (!out) return error(FILE_WRITE, "Unable to write parameter file '%s'", filename);
  out << "# Parameter settings\n";
  char buf[64];
  for (const Param &p : params) {
    if (p.type == TS) {
      std::string v = str_value(env, &p);
      if (!v.empty()) out << p.name << " " << v << "\n";
      continue;
    }
    double v = num_value(env, &p);
    if (v == p.def) continue;
    snprintf(buf, sizeof buf, "%.15g", v);
    if (strtod(buf, nullptr) != v) snprintf(buf, sizeof buf, "%.17g", v);
    out << p.name << " " << buf << "\n";
  }
  out.close();
  if (!out) return error(FILE_WRITE, "Unable to write parameter file '%s'", filename);
  return 0;
}

EXPORT int GRBreadparams(Env *env, const char *filename) {
  if (!env) return error(NULL_ARGUMENT, "NULL environment");
  if (!filename) return error(NULL_ARGUMENT, "NULL file name");
  std::ifstream in(filename);
  if (!in) return error(FILE_READ, "Unable to read parameter file '%s'", filename);
  std::string line;
  while (std::getline(in, line)) {
    size_t a = line.find_first_not_of(" \t\r");
    if (a == std::string::npos || line[a] == '#') continue;
    size_t b = line.find_first_of(" \t", a);
    std::string name = line.substr(a, b - a), value;
    if (b != std::string::npos) {
      size_t c = line.find_first_not_of(" \t", b), d = line.find_last_not_of(" \t\r");
      if (c != std::string::npos) value = line.substr(c, d + 1 - c);
    }
    if (int rc = GRBsetparam(env, name.c_str(), value.c_str())) return rc;
  }
  return 0;
}
